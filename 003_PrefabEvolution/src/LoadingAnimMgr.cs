/*
 * Plays the intro animation of a loading screen and reports progress through static flags on
 * Loading. OnEnable puts every animated object back at its start state, then StartAnimation slides
 * two textures and two plates in with staggered iTween delays. The last plate's callback fades and
 * shrinks the vs sprite, whose finish shakes the screen, shows lightning and tips, and then
 * reveals the loading bar. Loading.animationIsPlayed turns true when the lightning finishes
 * scaling. Separately, startLoadingBlackAnim moves loadingBlack and sets
 * Loading.loadingAnimationComplete when that move ends.
 */
using UnityEngine;
using System.Collections;

public class LoadingAnimMgr : MonoBehaviour {
	/// <summary>
	/// Assigned in Awake, so Instance returns the most recently awakened component, or null before
	/// any has awakened.
	/// </summary>
	private static LoadingAnimMgr s_instance;
    public static LoadingAnimMgr Instance {
        get {
            return s_instance;
        }
    }

	void Awake(){
		s_instance = this;
	}

	public UITexture attackerTexture;
	public UITexture defenderTexture;
	
	public GameObject attackerPlate;
	public GameObject defenderPlate;
	
	public UISprite vs;
	
	public GameObject lightning;
	public GameObject loadingBar;
	public GameObject loadingBlack;
	public GameObject tips;
	
	public Vector3 loadingBlackStartPos;
	public Vector3 loadingBlackEndPos;
	
	float attackerTargetPositionX;
	float attackerStartPositionX;
	
	float defenderTargetPositionX;
	float defenderStartPositionX;
	
	float attackerPlateTargetPositionX;
	
	float attackerPlateStartPositionX;
	float defenderPlateTargetPositionX;
	float defenderPlateStartPositionX;
	
	
	Vector3 vsOriginalScale; 
	
	AudioSource _loadingMusic;
	
	public bool isPlayed ;
	void OnEnable()
	{
		// Start and target x values are reset on each enable: the textures move from 350 and -350
		// to -31 and 24, and the plates move from 600 and -550 to 0.
		attackerTargetPositionX = -31;
		attackerStartPositionX = 350;
		
		defenderTargetPositionX = 24;
		defenderStartPositionX = -350;
		
		attackerPlateTargetPositionX = 0;
		attackerPlateStartPositionX = 600f;
		
		defenderPlateTargetPositionX = 0;
		defenderPlateStartPositionX = -550f;
		// Captured before InitAnimation enlarges vs fourfold, because the TweenScale in
		// OnDefenderPlateMoved returns vs to this value.
		vsOriginalScale = vs.transform.localScale;
		
		InitAnimation();
		// Cleared so the loading flow waits for this run to reach its lightning step.
		Loading.animationIsPlayed = false;
		
		// Unity calls OnEnable before Start, so on the first enable Start launches the animation;
		// m_isStarted lets later re-enables restart it from here instead.
		if(m_isStarted)
		{
			StartAnimation();
			InitLoadingBlack();
		}
	}
	
	void ChangeBackgroundMusic()
	{
		_loadingMusic = SoundMgr.PlayFightLoadingSound();
	}
	
	void OnDisable()
	{
		// Stops the fight loading sound that playSound started.
		if (_loadingMusic!=null)
			_loadingMusic.Stop();
	}
	bool m_isStarted =false;
	void Start () {
		StartAnimation();
		m_isStarted= true;
		InitLoadingBlack();
	}
	
	void InitLoadingBlack()
	{
		loadingBlack.transform.localPosition = loadingBlackStartPos;
	}
	
	public void startLoadingBlackAnim()
	{
		// Moves loadingBlack in local space over one second; when the move ends,
		// OnLoadingBlackMoveComplete is called on this object.
		iTween.MoveTo(loadingBlack,iTween.Hash("position",loadingBlackEndPos, "time",1.0f, "islocal", true,"oncomplete","OnLoadingBlackMoveComplete", "oncompletetarget", gameObject));
	}
	
	public void OnLoadingBlackMoveComplete()
	{
		Loading.loadingAnimationComplete = true;
	}
	
	public void HideMe()
	{
		NGUITools.SetActive(this.gameObject,false);	
	}
	
	/// <summary>
	/// All four moves last 0.2 s, with delays of 0.1, 0.1, 0.2 and 0.3 s. The last plate therefore
	/// lands at about 0.5 s, and its callback drives the next stage.
	/// </summary>
	void StartAnimation(){
		// The onstart callback calls playSound, so the loading music begins when this first move
		// starts.
		iTween.MoveTo(attackerTexture.gameObject, iTween.Hash("position", new Vector3(attackerTargetPositionX, 24,0), "islocal",true,"time", 0.2f, "onstart", "playSound","onstarttarget", gameObject, "oncomplete", "OnAttackerSpriteMoved", "oncompletetarget", gameObject,"delay",.1f));
		
		iTween.MoveTo(attackerPlate.gameObject, iTween.Hash("position", new Vector3(attackerPlateTargetPositionX, 0,0), "islocal",true,"time", 0.2f, "oncomplete", "OnAttackerPlateMoved", "oncompletetarget", gameObject,"delay",.1f));

		
		iTween.MoveTo(defenderTexture.gameObject, iTween.Hash("position", new Vector3(defenderTargetPositionX, 24,0), "islocal",true,"time", 0.2f, "oncomplete", "OnDefenderSpriteMoved", "oncompletetarget", gameObject, "delay",.2f));
		
		iTween.MoveTo(defenderPlate.gameObject, iTween.Hash("position", new Vector3(defenderPlateTargetPositionX, 0,0), "islocal", true, "time", 0.2f, "oncomplete", "OnDefenderPlateMoved", "oncompletetarget", gameObject,"delay",.3f));
	}
	
	public void playSound (){
		ChangeBackgroundMusic();
	}

	public void OnAttackerSpriteMoved(){
	}
	
	public void OnAttackerPlateMoved(){
	}
	public void OnDefenderSpriteMoved(){

	}
	
	public void OnDefenderPlateMoved(){
		// Fades vs to full alpha and shrinks it from four times its size back to vsOriginalScale,
		// both over 0.2 s.
		TweenAlpha.Begin(vs.gameObject,0.2f,1);
		TweenScale vsTween = TweenScale.Begin(vs.gameObject,0.2f,vsOriginalScale);
		vsTween.onFinished = OnVsFinished;
	}
	
	public void OnAnimExit(){
		iTween.FadeTo(gameObject, iTween.Hash("alpha", 0f, "time", 10f));
	}
	
	public void OnVsFinished(UITweener tweener)
	{							
		// Shakes the whole screen by up to 5 units for 0.5 s; the loading bar appears only after
		// the shake ends.
		iTween.ShakePosition(gameObject, iTween.Hash("islocal", true, "amount", new Vector3(5f, 5f, 0), "time", 0.5f,"oncomplete", "OnShakeFinish","oncompletetarget",gameObject));
		
		lightning.SetActive(true);
		tips.SetActive( true );
		// Lightning grows from the 0.1 scale set in InitAnimation to 1 in 0.2 s, so it finishes
		// before the shake does.
		iTween.ScaleTo(lightning.gameObject, iTween.Hash("scale", new Vector3(1f,1f,1f), "time", 0.2f,"oncomplete", "OnLightningScaled","oncompletetarget",gameObject));
	}
	
	public void OnShakeFinish(){
		loadingBar.SetActive(true);
	}

	public void OnLightningScaled(){
		Loading.animationIsPlayed = true;
	}

	#region Animation
	/// <summary>
	/// Places the textures and plates at their start x (plates at y -80.7) and hides vs with zero
	/// alpha and four times its scale. It also hides the lightning, loading bar and tips, so each
	/// run starts from the same state.
	/// </summary>
	void InitAnimation()
	{
		attackerTexture.transform.localPosition = new Vector3(attackerStartPositionX , 24, 0);
		defenderTexture.transform.localPosition = new Vector3(defenderStartPositionX, 24, 0);
		
		
		attackerPlate.transform.localPosition = new Vector3(attackerPlateStartPositionX, -80.7f, 0);
		defenderPlate.transform.localPosition = new Vector3(defenderPlateStartPositionX, -80.7f, 0);

		vs.alpha = 0;
		vs.transform.localScale = vsOriginalScale * 4;
		if (lightning.activeSelf)
			lightning.SetActive(false);
		lightning.transform.localScale = new Vector3(0.1f, 0.1f, 1);
		loadingBar.SetActive(false);
		tips.SetActive(false);
	}

	/// <summary>
	/// Coroutine form of the slide-in that steps positions by 20 units every 0.02 s. For example,
	/// the plate starting at 600 is placed at 600, 580, … 0, which is 31 steps. Lightning shows
	/// after the three loops, and animationIsPlayed is set one second later.
	/// </summary>
	IEnumerator StartLoadingAnim()
	{

		int attackerPlatePos = (int)attackerPlateStartPositionX;
		while(attackerPlatePos >= (int)(attackerPlateTargetPositionX))
		{
			attackerPlate.transform.localPosition = new Vector3(attackerPlatePos, -80.7f, 0);
			yield return new WaitForSeconds(0.02f);
			attackerPlatePos -= 20;
		}
		
		int defenderPos = (int)defenderStartPositionX;
		while(defenderPos <= (int)(defenderTargetPositionX))
		{
			defenderTexture.transform.localPosition = new Vector3(defenderPos, 0, 0);
			yield return new WaitForSeconds(0.02f);
			defenderPos += 20;
		}
		
		int defenderPlatePos = (int)defenderPlateStartPositionX;
		while(defenderPlatePos <= (int)(defenderPlateTargetPositionX))
		{
			defenderPlate.transform.localPosition = new Vector3(defenderPlatePos, -80.7f, 0);
			yield return new WaitForSeconds(0.02f);
			defenderPlatePos += 20;			
		}

		lightning.SetActive(true);
		yield return new WaitForSeconds(1);
		Loading.animationIsPlayed = true;
	}
	#endregion
}
