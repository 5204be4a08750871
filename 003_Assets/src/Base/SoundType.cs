// How MySoundManager plays a downloaded sound.
public enum SoundType
{
    Bgm,
    Background,
    Se,
    Fight,
}
