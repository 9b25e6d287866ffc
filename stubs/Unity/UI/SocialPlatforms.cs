// Stands in for UnityEngine.SocialPlatforms, which the scripts import without using a member.
namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform
    {
    }
}
