/// <summary>
/// Receives the user triggers ("hit", "sound", "stop") of a BoneAnimationUnit's animation.
/// </summary>
public interface IAnimationReceiver
{
	void ReceiveMessage(SmoothMoves.UserTriggerEvent trigger);
}
