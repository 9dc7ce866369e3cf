// Stands in for Unity's UnityEngine.SocialPlatforms namespace, which passengers imports and does
// not use: an empty placeholder so the namespace exists.
namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform { }
}
