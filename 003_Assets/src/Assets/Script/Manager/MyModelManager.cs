/*
 * Double-buffered queue of Model objects that the main loop drives. AddModel either runs a model
 * at once or appends it to the list not being processed; each Update call drains the current list,
 * re-queues unfinished models into the other list, and then swaps the two.
 */
using UnityEngine;
using System.Collections.Generic;
using model;


//数据管理器
public class MyModelManager : mySingleton<MyModelManager>
{
	public MyModelManager()
	{
		for( int i = 0 ; i < MESSAGE_LIST_MAX ; ++i )
			_modelList[i] = new List<Model>();
	}

	
	// 是否处理完收到的消息
	public bool ModelIsEmpty()
	{ 
		return ( _modelList[0].Count == 0 && _modelList[1].Count == 0 );
	}
	
	//改变需要发送消息的队列
	void changeListIndex()
	{
		_iCurrentListIndex = (_iCurrentListIndex == 0? 1 : 0);
	} 
	
	//更新正在发送消息的队列,modelList
	void updateModel(List<Model> modelList)
	{
		if( 0 < modelList.Count )
		{
			foreach( var data in modelList )
			{
				bool bCanNotRelease = true;
				
				// Models whose delay has not run out, and models whose Update returns true, are
				// re-added with bOnlyAdd set. That puts them in the other list, so the list being
				// iterated never changes during the loop.
				if( data.UpdateDelayTime() )
				{
					bCanNotRelease = data.Update();
				}
				
				//重新添加数据
				if( bCanNotRelease )
					this.AddModel( data, true );
			}
			
			modelList.Clear();
		}
		
		changeListIndex();
	}
	
	//添加发出消息
	public void AddModel(Model model, bool bOnlyAdd = false)
	{
        if (!bOnlyAdd && model.ImmediatelyRun())
		{
			// An immediate model is expected to finish in one call by returning false; if it
			// returns true, it is logged and dropped instead of being queued.
			if( model.Update() )
			{
				myDebug.LogError("No Return false!!!" + model.ToString(), "None");
				return;
			}
		}
		else
		{
			_modelList[p_iNextListIndex].Add(model);
		}
	}
	
	public void Update()
	{
		updateModel(_modelList[_iCurrentListIndex]);
	}
	
	public void Clear()
	{
		foreach( var data in _modelList )
			data.Clear();
	}
	
	int p_iNextListIndex { get { return ( (_iCurrentListIndex == 0)? 1 : 0 ); } }
	
	
	
	const int MESSAGE_LIST_MAX = 2;
	
	int _iCurrentListIndex = 0;
	
	List<Model>[] _modelList = new List<Model>[MESSAGE_LIST_MAX];
	
}
