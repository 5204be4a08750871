// The platform named in the gateway and CDN URLs.
public enum MyPlatformType
{
    android,
}
