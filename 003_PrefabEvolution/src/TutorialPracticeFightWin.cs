/// <summary>
/// Builds a script that shows the trainer dialog with the practice win message, then completes the
/// fight.
/// </summary>
public class TutorialPracticeFightWin : ScriptFile
{
    public override Script Create()
    {
        API.BeginScript(1);

        API.IntroduceDialog(
            DialogTutorialIntroduce.TutorialDialogType.Trainer,
            string.Empty,
            new string[] { "Tutorial_PracticeWinMessage" },
            0, -0.6f
            );
        API.CompleteFight();

        return API.EndScript();
    }
}
