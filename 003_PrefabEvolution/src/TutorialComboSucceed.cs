/// <summary>
/// Combo-success lesson: after WaitTime(0.8f) it shows one trainer message, then sets the
/// Fight_Combo_Succeed mark so HandleonComboEvent does not start it again.
/// </summary>
public class TutorialComboSucceed : ScriptFile
{
    public override Script Create()
    {
        API.BeginScript(1);

        API.WaitTime(0.8f);
        API.IntroduceDialog(DialogTutorialIntroduce.TutorialDialogType.Trainer, string.Empty, new string[] { "Tutorial_ComboMessage6" }, 0, -0.6f, false, 0, 0, 0, true, false, true);
        API.SetMark(ScriptMark.Fight_Combo_Succeed, true, true);

        return API.EndScript();
    }
}
