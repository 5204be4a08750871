/*
 * On Awake, looks up the factory named factoryName through GameUtility and, if one is found,
 * registers this GameObject as its root at slot index.
 */
using UnityEngine;

/// <summary>
/// 将所在节点挂接为工厂的根节点
/// </summary>
public class AttachFactory : MonoBehaviour
{
    public int index;
    public string factoryName = string.Empty;

    private void Awake()
    {
        AbstractFactory factory = GameUtility.GetFactory(factoryName);
        if (factory != null)
        {
            factory.AttachRoot(gameObject, index);
        }
    }
}
