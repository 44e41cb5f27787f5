// Stand-in for the Google+ sign-in plug-in's GooglePlus: there is no Google account on this machine,
// so the Android login call signs nobody in.
public class GooglePlus
{
    private static readonly GooglePlus s_instance = new GooglePlus();

    public static GooglePlus Instance
    {
        get { return s_instance; }
    }

    public void CallAndroidLogin()
    {
    }
}
