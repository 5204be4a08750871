/*
 * Spawns and recycles clouds over a band of angles around the scene. Awake fills the sorting-order
 * pool and places a row of already visible clouds. Update then creates a fading-in cloud every 0.5
 * to 1 seconds by default. Clouds that finish fading out return through OnFadeOutComplete onto a
 * stack, which CreateCloud uses before instantiating the prefab.
 */
using UnityEngine;
using System.Collections.Generic;

public class SceneCloudControl : MonoBehaviour
{
    public SceneCloud Prefab;

    public float AngleRange = 5f;

    public float MinRadius = 3055f;
    public float MaxRadius = 3090f;
    public float MinSpeed = 0.01f;
    public float MaxSpeed = 0.02f;
    public float MinCreateTimeInterval = 0.5f;
    public float MaxCreateTimeInterval = 1f;

    private readonly Stack<SceneCloud> _cloudStack = new Stack<SceneCloud>();
    private readonly List<int> _cloudDepthPool = new List<int>();

    private float _nextCreateTime;
    private float _time;

    private void Awake()
    {
        _nextCreateTime = Random.Range(MinCreateTimeInterval, MaxCreateTimeInterval);
        // Sorting orders 40–59 and 140–159 give 40 pool entries.
        for(int i=40;i<60;i++)
        {
            _cloudDepthPool.Add(i);
        }
        for(int i=140;i<160;i++)
        {
            _cloudDepthPool.Add(i);
        }

        // Starts 0.1 to 0.2 of AngleRange past the left edge and steps 0.2 to 0.3 of it. With 5
        // this gives about -4.25, -3, -1.75 and so on up to below 5, roughly eight clouds.
        for(float angle = -AngleRange + Random.Range(AngleRange*0.1f,AngleRange*0.2f); angle < AngleRange; angle += Random.Range(AngleRange * 0.2f, AngleRange * 0.3f))
        {
            SceneCloud cloud = CreateCloud(angle, AngleRange, Random.Range(MinSpeed, MaxSpeed), Random.Range(MinRadius, MaxRadius));
            if (cloud != null)
            {
                cloud.Cloud.color = cloud.ColorFadeIn;
                cloud.CurrentPhase = SceneCloud.Phase.Normal;
                cloud.gameObject.SetActive(true);
            }
        }
    }

    public SceneCloud CreateCloud(float angle, float toAngle, float speed, float radius)
    {
        if(_cloudDepthPool.Count == 0)
        {
            return null;
        }

        SceneCloud cloud = null;
        if (_cloudStack.Count > 0)
        {
            cloud = _cloudStack.Pop();
        }
        else
        {
            // Only new instances subscribe to OnFadeOutComplete, so recycled clouds keep a single
            // subscription.
            cloud = Instantiate(Prefab) as SceneCloud;
            cloud.transform.parent = transform;
            cloud.transform.localPosition = Vector3.zero;
            cloud.OnFadeOutComplete += OnFadeOutComplete;
        }
        cloud.Cloud.scale = Vector3.one * Random.Range(0.7f, 1.01f);
        // Random.Range with ints excludes the upper bound, so the sprites "clound1" to "clound8"
        // are chosen.
        cloud.Cloud.SetSprite("clound" + Random.Range(1, 9));
        cloud.InitCloud(angle, toAngle, speed, radius, _cloudDepthPool[Random.Range(0, _cloudDepthPool.Count)]);

        return cloud;
    }

    void OnFadeOutComplete(SceneCloud obj)
    {
        _cloudStack.Push(obj);
        _cloudDepthPool.Add(obj.Cloud.renderer.sortingOrder);
    }

    void Update()
    {
        _time += Time.deltaTime;
        if (_time > _nextCreateTime)
        {
            _nextCreateTime = _time + Random.Range(MinCreateTimeInterval, MaxCreateTimeInterval);
            // New clouds start between -AngleRange and 0.2 × AngleRange (-5 to 1 by default) and
            // travel to AngleRange.
            SceneCloud cloud = CreateCloud(-AngleRange + Random.Range(0f, AngleRange*1.2f), AngleRange, Random.Range(MinSpeed, MaxSpeed), Random.Range(MinRadius, MaxRadius));
            cloud.FadeIn();
        }
    }
}
