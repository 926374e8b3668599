/*
 * Tutorial stages with in-between stages such as TutorialStage1_2; TutorialStageNULL is 0 and the
 * default.
 */
using UnityEngine;

public enum TutorialStage
{
    TutorialStageNULL,
	TutorialStage0_1,
	TutorialStage1,
	TutorialStage1_2,
	TutorialStage2,
	TutorialStage2_3,
	TutorialStage3,
	TutorialStage3_4,
	TutorialStage4,
	TutorialStage4_5
}
