using UnityEngine;

/// <summary>
/// A resource being loaded or loaded: a unit, effect or stage by id, or a sound or update package by name.
/// </summary>
public class UnitResource
{
	public int id;
	public string name;
	public GameUtility.AssetBundleType type;
	public AssetBundle assetBundle;
	public byte[] bytes;
}
