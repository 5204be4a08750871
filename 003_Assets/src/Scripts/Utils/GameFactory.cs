/*
 * Pools in-game text popups and battle items so they are reused rather than made again. Each kind
 * has one stack per enum value, sized to the matching prefab array when Instance first finds the
 * object tagged GameFactory. Create pops a pooled object or instantiates the prefab, then parents
 * it under root[0] and activates it. Destroy pushes it back, parents it under pool and deactivates
 * it. The Cache methods fill a pool ahead of time, and root index 0 must be attached before
 * anything is created.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable()]
public class GameFactory : AbstractFactory
{
    public GameObject[] battleItemPrefabs;
    /// <summary>
    /// One stack per GameUtility.BattleItem value, indexed by that value cast to int.
    /// </summary>
    private Stack<GameObject>[] battleItemArray;

    public GameObject pool = null;
    
    public GameObject[] textPrefab;
    private Stack<GameObject>[] textStackArray;

    /// <summary>
    /// 管理类单实例
    /// </summary>
    private static GameFactory instance = null;
    /// <summary>
    /// 工广实例
    /// </summary>
    public static GameFactory Instance
    {
        get
        {
            // If no object carries the tag, null is returned and the lookup runs again on the next
            // access.
            if (instance == null)
            {
                GameObject factoryObject = GameObject.FindGameObjectWithTag(TAG);
                if (factoryObject != null)
                {
                    int num = 0;
                    instance = factoryObject.GetComponent<GameFactory>();
                    num = instance.textPrefab.Length;
                    instance.textStackArray = new Stack<GameObject>[num];
                    for (int i = 0; i < num; ++i)
                    {
                        instance.textStackArray[i] = new Stack<GameObject>();
                    }

                    num = instance.battleItemPrefabs.Length;
                    instance.battleItemArray = new Stack<GameObject>[num];
                    for (int i = 0; i < num; ++i)
                    {
                        instance.battleItemArray[i] = new Stack<GameObject>();
                    }
                }
            }
            return instance;
        }
    }

    private static string TAG = "GameFactory";

    public GameObject CreateGameText(GameText type)
    {
        GameObject item = null;
        // The enum value indexes both textStackArray and textPrefab, so it must be below
        // textPrefab.Length.
        Stack<GameObject> stack = textStackArray[(int)type];
        if (stack.Count > 0)
        {
            item = stack.Pop();
        }
        else
        {
            item = GameObject.Instantiate(textPrefab[(int)type]) as GameObject;
        }
        if (item != null)
        {
            item.transform.parent = root[0].transform;
            item.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            item.transform.localPosition = Vector3.zero;
            item.SetActive(true);
            GameTextUnit gameText = item.GetComponent<GameTextUnit>();
            // Recording the type lets DestroyGameText return the object to the right stack.
            gameText.Index = type;
        }
        return item;
    }

	public GameObject CreateBattleItem(GameUtility.BattleItem item){
		GameObject battleItem = null;
		Stack<GameObject> battleStack = battleItemArray[(int)item];
		if (battleStack.Count > 0)
		{
			battleItem = battleStack.Pop();
		}
		else
		{
			battleItem = GameObject.Instantiate(battleItemPrefabs[(int)item]) as GameObject;
		}
		if (battleItem != null)
		{
			battleItem.transform.parent = root[0].transform;
			battleItem.transform.localPosition = Vector3.zero;
			battleItem.SetActive(true);
		}
		return battleItem;
	}

	public void DestroyBattleItem(GameObject obj){
		if( obj != null){
			BattleItemUnit unit = obj.GetComponent<BattleItemUnit>();
			// The stack is chosen by the BattleItemUnit's Type. CreateBattleItem never sets that
			// Type, so each prefab must already carry the Type that matches its slot.
			Stack<GameObject> temp = battleItemArray[(int)unit.Type];
			temp.Push( obj);
			obj.transform.parent = pool.transform;
			obj.transform.localPosition = Vector3.zero;
			obj.SetActive( false);
		}
	}

	public void CreateBattleItemCache( GameUtility.BattleItem item, int num){
		GameObject[] objArray = new GameObject[num];
		// Every object is created before any is returned, because returning each one at once would
		// let the next create pop that same object again. With num 3 and an empty pool, three
		// instances are made and all three are pushed.
		for( int i=0; i<num; ++i){
			GameObject temp = CreateBattleItem( item);
			objArray[i] = temp;
		}
		for( int i=0; i<num; ++i){
			DestroyBattleItem( objArray[i]);
		}
	}

    public void CreateGameTextCache(GameText type, int num)
    {
        GameObject[] objArray = new GameObject[num];
        for (int i = 0; i < num; ++i)
        {
            GameObject temp = CreateGameText(type);
            objArray[i] = temp;
        }
        for (int i = 0; i < num; ++i)
        {
            DestroyGameText(objArray[i]);
        }
    }

    public void DestroyGameText(GameObject obj)
    {
        if (obj != null)
        {
            GameTextUnit type = obj.GetComponent<GameTextUnit>();
            textStackArray[(int)type.Index].Push(obj);
            // Unlike DestroyBattleItem, this keeps the local position; CreateGameText sets it to
            // zero again on reuse.
            obj.transform.parent = pool.transform;
            obj.SetActive(false);
        }
    }

    public override void Dispose()
    {
        // Only the text pools are dropped; the battle item stacks and the static instance are
        // kept.
        textStackArray = null;
    }
}
