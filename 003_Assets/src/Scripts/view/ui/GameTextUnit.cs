/*
 * Base for floating text units; it stores a GameText value in Index, and Build does nothing here.
 */
using UnityEngine;

	public class GameTextUnit : MonoBehaviour
	{
		private GameText index;
		protected GameTextUnit() {
		}
		public virtual void Build(int prm){
			
		}
		public GameText Index {
			get {
				return this.index;
			}
			set {
				index = value;
			}
		}
	}
