/*
 * Shows a fade overlay and level text while another scene loads, keeping itself and both text
 * objects across the scene change. Start runs the LevelText coroutine, which shows the title,
 * loads levelZaLoad and, once that scene is current, shows the second line and sets fadetoWhite.
 * Update first raises the tint alpha from 0 to 1, then lowers it, after which everything is
 * destroyed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class FadeInFadeOut : MonoBehaviour {
  public Transform thisTransform;
  public Material thisMaterial;
  public Color colorLerp;
  public float timerLerp = 0.0f;
  public float timerLerpFadeToWhite = 1;
  public bool fadetoBlack = true;
  public bool fadetoWhite = false;
  public GameObject textLoading;
  public TextMesh textLoadingMesh;
  public string textLoadingText = "loading";
  public GameObject textLevel;
  public TextMesh textLevelMesh;
  public string textPrvi = "Level ";
  public string textDrugi = "ready";
  public string currentLevel;
  public int levelZaLoad;
  bool canDestroy = false;

  public virtual void  Awake (){
  	canDestroy = false;
  	thisTransform = transform;
  	thisMaterial = ((MeshRenderer)GetComponent(typeof(MeshRenderer))).material;
  	useGUILayout = false;
  	textLevel = GameObject.Find("3DtextLevel");
  	textLevelMesh = textLevel.GetComponent(typeof(TextMesh)) as TextMesh;
  	textLoading = GameObject.Find("3DtextLoading");
  	textLoadingMesh = textLoading.GetComponent(typeof(TextMesh)) as TextMesh;
  	//Prevent Destroy
  	DontDestroyOnLoad(transform.gameObject);
  	DontDestroyOnLoad(textLoading.gameObject);
  	DontDestroyOnLoad(textLevel.gameObject);
  	DontDestroyOnLoad(textLoading.transform);
  	DontDestroyOnLoad(textLevel.transform);
  }
  
  public virtual void  Start (){
  	StartCoroutine(LevelText(textPrvi));
  	LoadingText(textLoadingText); 
  }
  
  public virtual void  Update (){
  	// Because of the else, fading out cannot begin until the 2 s fade in has finished and cleared
  	// fadetoBlack.
  	if (fadetoBlack)	FadeToBlack();
  	else if (fadetoWhite)	FadeToWhite();
  }
  
  public virtual void  LoadingText ( string loadingText  ){
  	textLoadingMesh.animation.Play("TextAnimacija3");
  	Vector3 loadingPosition = textLoading.transform.position;
  	loadingPosition.y = -3;
  	textLoading.transform.position = loadingPosition;
  	
  	textLoadingMesh.text = loadingText;
  }
  public virtual IEnumerator LevelText ( string introText  ){
  	Vector3 levelPosition = textLevel.transform.position;
  	levelPosition.y = 0;
  	textLevel.transform.position = levelPosition;
  	yield return new WaitForSeconds(0.5f);
  	
  	textLevelMesh.animation.Play("TextAnimacija3");
  	textLevelMesh.text = introText;
  	yield return new WaitForSeconds(0.5f);
  	textLevelMesh.animation.Play("TextAnimacija2");
  	yield return new WaitForSeconds(1);
  	// The load comes 2 s into the coroutine, about when the fade in reaches full alpha.
  	Application.LoadLevel(levelZaLoad);
  	yield return new WaitForSeconds(0.2f);
  	// If after 0.2 s a different scene is current, the rest is skipped and this coroutine starts
  	// no fade out.
  	if (levelZaLoad == Application.loadedLevel)
  	{
  	  StartCoroutine(LevelTextDrugi());
  	  // Scenes at build index 1 and 2 keep the loading text; other scenes show their own name in
  	  // it.
  	  if (Application.loadedLevel != 2 && Application.loadedLevel != 1)
  	  {
  	  currentLevel = Application.loadedLevelName;
  	  yield return new WaitForSeconds(0.4f);
  	  textLoadingMesh.text = currentLevel;
  	  textLoadingMesh.animation.Play("TextAnimacija3");
  	  }
  	  yield return new WaitForSeconds(1);
  	  textLoadingMesh.animation.Play("TextAnimacija2");

      Time.timeScale = 1;
  	 fadetoWhite = true;
  	}
  }
  
  public virtual IEnumerator LevelTextDrugi (){
    textLevelMesh.animation.Play("TextAnimacija3");
    textLevelMesh.text = textDrugi;
    yield return new WaitForSeconds(1);
  	textLevelMesh.animation.Play("TextAnimacija2");
  	yield return new WaitForSeconds(2);
  	canDestroy = true;
  }
  
  public virtual void  FadeToWhite (){
  	timerLerpFadeToWhite -= Time.deltaTime*0.5f;
    // Lerp clamps, so once timerLerpFadeToWhite goes negative, alpha stays at 0 while waiting for
    // canDestroy.
    colorLerp = new Color(1.0f,1.0f,1.0f, Mathf.Lerp(0,1,timerLerpFadeToWhite));
	thisMaterial.SetColor("_TintColor", colorLerp);
	// Removal waits for whichever comes later: the fade out passing 0 (2 s after it starts) or
	// canDestroy, set 3 s after LevelTextDrugi starts.
	if (timerLerpFadeToWhite < 0 && canDestroy && thisTransform)
	{
	Destroy(thisTransform.gameObject);
	Destroy(this);
	Destroy(textLoading);
	Destroy(textLevel);
	}
  }
  
  public virtual void  FadeToBlack (){
  	timerLerp += Time.deltaTime*0.5f;
    colorLerp = new Color(1.0f,1.0f,1.0f, Mathf.Lerp(0,1,timerLerp));
	thisMaterial.SetColor("_TintColor", colorLerp);
	if (timerLerp > 1) 	{
	fadetoBlack = false;
	}
  }
}
