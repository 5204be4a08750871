/*
 * Base component for factories: AttachRoot stores root GameObjects in an array sized to rootNum on
 * first use, and subclasses parent new objects under those roots.
 */
using UnityEngine;


/// <summary>
/// 工厂的基类
/// </summary>
public class AbstractFactory : MonoBehaviour
{
    protected GameObject[] root = null;
    public int rootNum = 1;

    protected AbstractFactory()
    {
    }

	public void AttachRoot( GameObject root, int index){
		if( this.root == null){
			this.root = new GameObject[rootNum];
		}
		this.root[index] = root;
	}

    public virtual void Dispose() { }
}
