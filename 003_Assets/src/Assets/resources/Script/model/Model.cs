/*
 * Base class of the message models. Subclasses receive data through setData and apply it in
 * Update, and a model may wait out a delay that is counted down each frame.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;

namespace model

{
	public abstract class Model
	{
		protected Model()
		{
		}
		
		public Model Copy()
		{
			return (Model)MemberwiseClone(); 
		}

		protected bool _bImmediatelyRun = true;
		public bool m_bCloseBox=true;
		protected bool _bUseGlobalTime; 
		protected float _fDelayTime;

		
		public abstract bool Update();
		public bool ImmediatelyRun()
		{
			return _fDelayTime <= 0 && _bImmediatelyRun;
		}

		public virtual void setData(byte[] pData)
		{
			
		}
		
		public virtual void setData(MemoryStream stream)
		{
		}

		/// <summary>
		/// Counts the delay down by one frame's time. For example, 0.5 s with 0.2 s frames reaches
		/// -0.1 and returns true on the third call.
		/// </summary>
		public bool UpdateDelayTime()
		{
			if(_bUseGlobalTime)
			{
				_fDelayTime -= MySystemManager.Instance.DeltaTime;
			}
			else
			{
				_fDelayTime -= Time.deltaTime;
			}
			return _fDelayTime <= 0;
		}
	}
}
