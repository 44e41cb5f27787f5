/// <summary>
/// Builds a script that waits 0.8, shows the trainer dialog with the third special-attack message,
/// then sets the Fight_Special_Succeed mark.
/// </summary>
public class TutorialSpecialSucceed : ScriptFile
{
    public override Script Create()
    {
        API.BeginScript(1);

        API.WaitTime(0.8f);
        API.IntroduceDialog(DialogTutorialIntroduce.TutorialDialogType.Trainer, string.Empty, new string[] { "Tutorial_SpecialMessage3" }, 0, -0.6f);
        API.SetMark(ScriptMark.Fight_Special_Succeed, true, true);

        return API.EndScript();
    }
}
