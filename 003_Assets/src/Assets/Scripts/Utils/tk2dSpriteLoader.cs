/*
 * Builds a tk2d sprite at runtime from a texture and keeps it under this object. Each load first
 * destroys the previous sprite and its generated collection, so the loader holds at most one of
 * each, and the new sprite takes this object's layer and the configured sorting values.
 */
using UnityEngine;

public class tk2dSpriteLoader : MonoBehaviour
{
    public int SortingLayerID;
    public int SortingOrder;
    public string SortingLayerName;
    public float orthoSize = 307.5f;
    public float targetHeight = 615.0f;
    tk2dSpriteCollectionSize size;

    private tk2dBaseSprite spriteInstance;

    private tk2dSpriteCollectionData spriteCollectionInstance;

    private Rect region;

    private Vector2 anchor;

    void Awake()
    {
        // The collection size comes from orthoSize and targetHeight; LoadFromTexture repeats this
        // check in case it runs before Awake.
        if(size == null)
        {
            size = tk2dSpriteCollectionSize.Explicit(orthoSize, targetHeight);
        }
    }

    public tk2dBaseSprite LoadFromTexture(Texture runtimeTexture, Rect region, Vector2 anchor)
    {
        if(size == null)
        {
            size = tk2dSpriteCollectionSize.Explicit(orthoSize, targetHeight);
        }
        DestoryData();
        GameObject gameObject = tk2dSprite.CreateFromTexture(runtimeTexture, size, region, anchor);

        spriteInstance = gameObject.GetComponent<tk2dBaseSprite>();
        spriteCollectionInstance = spriteInstance.Collection;
        // The generated collection is parented here so it moves and is destroyed with this
        // object's hierarchy.
        spriteCollectionInstance.transform.parent = transform;
        spriteInstance.gameObject.layer = transform.gameObject.layer;
        if(spriteInstance.renderer != null)
        {
            spriteInstance.renderer.sortingLayerName = SortingLayerName;
            spriteInstance.renderer.sortingLayerID = SortingLayerID;
            spriteInstance.renderer.sortingOrder = SortingOrder;
        }

        
        this.region = region;
        this.anchor = anchor;
        return spriteInstance;
    }

    public tk2dBaseSprite LoadFromTexture(Texture runtimeTexture)
    {
        Rect region = new Rect(0, 0, runtimeTexture.width, runtimeTexture.height);
        // The whole texture is used with the anchor at its center; a 256 by 128 texture gets
        // anchor (128, 64).
        Vector2 anchor = new Vector2(region.width / 2.0f, region.height / 2.0f);

        return LoadFromTexture(runtimeTexture, region, anchor);
    }

    public T LoadFromTexture<T>(Texture runtimeTexture) where T:tk2dBaseSprite
    {
        // The as cast yields null when the created sprite is not of type T.
        return LoadFromTexture(runtimeTexture) as T;
    }

    public T LoadFromTexture<T>(Texture runtimeTexture, Rect region, Vector2 anchor) where T:tk2dBaseSprite
    {
        return LoadFromTexture(runtimeTexture, region, anchor) as T;
    }

    public void DestoryData()
    {
        // Unity's overloaded bool check also skips a sprite that was already destroyed.
        if(spriteInstance)
        {
            Destroy(spriteInstance.gameObject);
        }
        if(spriteCollectionInstance != null)
        {
            Destroy(spriteCollectionInstance.gameObject);
        }
    }

    public tk2dBaseSprite GetSpriteInstance()
    {
        return spriteInstance;
    }

    public T GetSpriteInstance<T>() where T:tk2dBaseSprite
    {
        return spriteInstance as T;
    }


    public Vector2 Anchor
    {
        get { return anchor; }
    }

    public Rect Region
    {
        get { return region; }
    }
}
