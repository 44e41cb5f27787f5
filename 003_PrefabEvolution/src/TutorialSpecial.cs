/// <summary>
/// Builds a script that shows the trainer dialog with the second special-attack message, then sets
/// the Fight_Special mark.
/// </summary>
public class TutorialSpecial : ScriptFile
{
    public override Script Create()
    {
        API.BeginScript(1);

        API.IntroduceDialog(DialogTutorialIntroduce.TutorialDialogType.Trainer, string.Empty, new string[] { "Tutorial_SpecialMessage2" }, 0, -0.6f);
        API.SetMark(ScriptMark.Fight_Special, true, true);

        return API.EndScript();
    }
}
