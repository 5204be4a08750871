/*
 * Lazily creates two HTTP connectors on first access, each limited to one concurrent request and
 * queuing the rest in FIFO order, so requests on the same connector run one after another. The
 * network and native connectors are separate, so a request on one does not wait for the other.
 */
using UnityEngine;
using Misc.Networking.Rpc;
public class MyHttpConnector : mySingleton<MyHttpConnector>
{
 
	private  HttpConnector _NetworkConnector;
	private   HttpConnector _NativeConnector;
	
		
		
 
    private void OnConnectFault(object fault)
    {          
        Debug.LogError("connect fault: " + fault);
 
    }
 
    private void CreateNetworkConnector()
    {
		_NetworkConnector = new HttpConnector();
    	_NetworkConnector.ConcurencyMode = ConcurencyMode.FifoQueued;
		_NetworkConnector.MaxConcurrentRequests = 1;
    }
	
	private void CreateNativeConnector()
	{
		_NativeConnector = new HttpConnector();
		_NativeConnector.MaxConcurrentRequests = 1;
		_NativeConnector.ConcurencyMode = ConcurencyMode.FifoQueued;		
	}
	
	public HttpConnector NetworkConnector
	{
		get
		{
			if (_NetworkConnector == null)
			{
				CreateNetworkConnector();
			}
			return _NetworkConnector;
		}
	}
	
	public HttpConnector NativeConnector
	{
		get
		{
			if (_NativeConnector == null)
			{
				CreateNativeConnector();
			}
			return _NativeConnector;
		}	
	}		
}
