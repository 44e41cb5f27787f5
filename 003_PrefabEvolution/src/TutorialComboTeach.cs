/// <summary>
/// Combo teach lesson: shows a trainer message and listens for a StunBegin fighter event whose jump
/// target is step 4, the second message, counting the calls from 1. WaitTime(-1) sits between them.
/// The script ends by setting Fight_Combo_Teach.
/// </summary>
public class TutorialComboTeach : ScriptFile
{
    public override Script Create()
    {
        API.BeginScript(1);

        API.IntroduceDialog(DialogTutorialIntroduce.TutorialDialogType.Trainer, string.Empty, new string[] { "Tutorial_ComboMessage3" }, 0, -0.6f, false, 0, 0, 0, true, false, true);
        API.ListenFighterEvent(false, CmdListenFighterEvent.EventType.StunBegin, 4);
        API.WaitTime(-1);
        API.IntroduceDialog(DialogTutorialIntroduce.TutorialDialogType.Trainer, string.Empty, new string[] { "Tutorial_ComboMessage4" }, 0, -0.6f, false, 0, 0, 0, true, false, true);
        API.SetMark(ScriptMark.Fight_Combo_Teach, true, true);

        return API.EndScript();
    }
}
