/// <summary>
/// Tutorial sub-steps in order, numbered 0 to 15; several share a step number in their names, such
/// as StepFour_ShowingDragRock at 3 and StepFour_HasTouchRock at 4.
/// </summary>
public enum GameTutorialSubStates
{
    StepOne_InitState,
    StepTwo_WaitingServe,
    StepThree_HasServe,
    StepFour_ShowingDragRock,
    StepFour_HasTouchRock,
    StepFive_WaitingTouchPassButton,
    StepSix_WaitingTouchShootButton,
    StepSix_AfterShootingLetSoccerFly,
    StepSeven_WaitingOppsServe,
    StepSeven_OppsHasGetBall,
    StepEight_WaitingPlayerReach,
    StepEight_WaitingTouchSwitchButton,
    StepNine_WaitingTouchSlidingButton,
    StepNine_WaitingSliding,
    StepTen_ShowHello,
    StepTen_FinishTutorial
}
