/// <summary>
/// Codes the tutor windows pass to a step's animation handler, in TutorialDefine.AnimationBehavior
/// order: the ready codes come while a window opens, CONTENTS_OF_END once its last page has closed.
/// </summary>
public class TutorialStepEventID
{
    public const int ANIMATION_LEFT_READY = 0;
    public const int ANIMATION_RIGHT_READY = 1;
    public const int ANIMATION_CENTER_READY = 2;
    public const int ANIMATION_CONTENTS_OF_END = 3;
}
