using UnityEngine;

/**
This class indicate what the UI will look like and what will do when you touch in the UI.
And contains some functions to help us.
**/

public enum MenuOption{AR, MainMenu, Attractions, Transportation, Neighborhoods, Comments}

public enum Video{Montjuic,SagradaFamilia,TorreAgbar}

public class Zenvafen : MonoBehaviour {
	//This is the image in the tutorial.
	public Texture tutorial;
	//This is the image in the ar/touchmodel button.
	public Texture touchModelButton;
	//This is the image in the background.
	public Texture backgroundFullScreen;
	//This is the image in the background in the AR mode.
	public Texture backgroundRenderMode;
	//This is the image in the ar button.
	public Texture arButton;
	//This is were the ar button will be drawn.
	 Rect arRect;
	//This is the image in the camera button.
	 public Texture cameraButton;
	//This is were the camera button will be drawn.
	 Rect cameraRect;
	 //This is the image in the language button.
	 public Texture languageButton;
	//This is were the language button will be drawn.
	 Rect languageRect;
	 //This is the image in the menu button.
	 public Texture menuButton;
	//This is were the menu button will be drawn.
	 Rect menuRect;
	 //This is the image in the flash button.
	 public Texture flashButton;
	//This is were the flash button will be drawn.
	 Rect flashRect;
	//This is spanishs image, for the language menu.
	public Texture 	spanish;
	//This is englishs image, for the language menu.
	public Texture 	english;
	//This is were the spanish option in the language menu will be drawn.
	 Rect spanishRect;
	//This is were the english option in the language menu will be drawn.
	 Rect englishRect;
	//This is a bool that indicate if the languaje popup has to appear.
	 bool showLanguage;
	//This is the right space between the buttons who appear in ar mode and the bottom.
	public float yOffeset;
	//This is the language buttons width and height.
	public float languageButtonSize;
	//This is the space between the spanish and english options in y.
	public float yLanguageOffest;
	//This fixes the size of the language, in diferents resoultions
	float fixedLanguageButtonSize;
	//This is the video option.
	[HideInInspector]
	public Video video;
	//This is the indicator if the image does not be saw.
	[HideInInspector]
	 public bool isVisible;
	//This tell us if the flash is enabled.
	 bool mFlashEnabled = false;
	//This is the size of any bottom, it's used to fix the button in any resolution.
	 float fixedButtonSize;
	//This is the width size of the big buttons.
	 float mainButtonWidth;
	//This is the sound played when you tap the camera button.
	public AudioClip cameraClickSound;
	//This is were the touchmodel buttons will be drawned.
	 Rect touchModelRect;
	//This is an indicator for prevent touching buttons while the button disapear,
	//it's also used to deal with the buttons Manly.
	[HideInInspector]
	public bool wasAnyButtonRecentlyTouched = false;
	//This is if the device is inverted.
	[HideInInspector]
	public bool isInverted;
	//This is if the device is landscape left.
	[HideInInspector]
	public bool isLandscapeRight;
	//This is the link who you want to found in the browser from a placeholder.
	[HideInInspector]
	public string link;
	//This is how many pictues you have taken.
	int pictureCount;
	//This is the background used in the position section
	public Texture commentBackgound;
	//This is the background used in the MainMenu section
	public Texture menuBackground;
	//This is where the backgound will be drawned on the menu.
	Rect menuBackgroundRect;
	//This is the texture for the button of the attractions.
	public Texture attractionsButton;
	//This is where the attraction button will be drawned in the menu.
	Rect attractionsRect;
	//This is the texture for the button of the transport.
	public Texture transportButton;
	//This is where the transport button will be drawned in the menu.
	Rect transportRect;
	//This is the texture for the button of the neighborhoods.
	public Texture neighborhoodsButton;
	//This is where the neighborhoods button will be drawned in the menu.
	Rect neighborhoodsRect;
	//This is the texture for the button of the comments.
	public Texture commentButton;
	//This is where the comment button will be drawned in the menu.
	Rect commentRect;
	//This is made for fixing ALLLL resolution tha we have.
	float fixedMenuButtonSize;
	//This is the menu button size.
	public float menuButtonSize;
	//This is the indicator if you are in the main menu or the ar mode.
	public MenuOption menu;
	
	//This is the old scrollPosition.
	Vector2 lastPosition;
	//This is the scrollPosition in this moment.
	Vector2 scrollPos = Vector2.zero;
	
	//This is the view window dimensions.
	Rect position = new Rect(0f, 0f, (Screen.width * 2), Screen.height);
	//This is the scrollbar dimensions.
	Rect viewRect = new Rect (0f,0f, Screen.width, (Screen.height * 2));
	
	//This is for know if the subMenu should appear.
	bool subMenu = true;
	/// <summary>
	/// Attractions fills all eight slots. Transportation and Neighborhoods overwrite only the first
	/// four and leave the rest stale.
	/// </summary>
	private Rect[] subMenuRect = new Rect[8];
	
	//This array has the data of the attractions.
	public Attractions[] attractions;
	//This array has the data of the transportations.
	public Transportation[] transportation;
	//This array has the data of the neighborhoods.
	public Neighborhoods[] neighborhoods;
	
	//This is the position where the drag starts.
	private float startPos;
	
	//This is the current screenPosition.
	private float currentPos;
	
	//This is for know what atraction you want to visit.
	byte attractionNumber;
	
	//This is onlly for test the dynamic scrolling texture.
	public Texture englishTest;
	public Texture spanishTest;
	//This is the time that if any button is touched it takes that time to release the buttons.
	public float buttonsTimeReleaser = 0.6f;
	//This is the textfield for comments.
	string comments = "Comments";
	
	//How often do you want to show the tuturial?
	bool showTutorial = true;
	// Use this for initialization

	 public float buttonSize = 128f;
	void Start () {
		//Indicate what will be the first option (main menu, ar).
		menu = MenuOption.MainMenu;
		// The count is kept in PlayerPrefs so that screenshot file names keep counting up across
		// launches and do not overwrite earlier pictures.
		pictureCount = PlayerPrefs.GetInt("PictureCount",0);
	}
	
	// Update is called once per frame.
	void LateUpdate()
	{
		// The orientation is forced back to portrait every frame, so all the Rect maths in this
		// class can assume that Screen.width is the short side.
		if(Screen.orientation != ScreenOrientation.Portrait)
			Screen.orientation = ScreenOrientation.Portrait;
	}
	
	// Update is called once per frame
	void Update () {
		//Ensures that the App will be closed if the back button is pressed.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
		//Fixing a problem who caused the app to crash.
		if(menu != MenuOption.AR)
			menu = MenuOption.AR;
				
		//Create a invisible ray who collision with a render it's placeholder activated.
		if(Input.GetMouseButtonDown(0))
		{
			//Now, the tutorial it's deactivate.
			if(showTutorial == true)
				showTutorial = false;
			
			// This hits only colliders in the scene, and the first tagged hit decides the action.
			// The return statements end Update, so nothing after this check runs in the same
			// frame.
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit objectHit;
			
			if(Physics.Raycast(ray, out objectHit))
			{
				if (objectHit.transform.CompareTag ("SagradaFamilia")) 
				{
            		// Montjuic has a video but no tag here, so the raycast can only start the
            		// other two videos.
            		PlayVideo(Video.SagradaFamilia);
            		return;
     			} 
				else if (objectHit.transform.CompareTag ("TorreAgbar")) 
				{
            		PlayVideo(Video.TorreAgbar);
            		return;
     			}
				else if (objectHit.transform.CompareTag ("WWW")) 
				{
					// This opens whatever link currently holds; the placeholder with the WWW tag
					// does not pass its own value here.
					LaunchWWW();
            		return;
     			}
			}
		}
	}

	

	void OnGUI () {
		
		// OnGUI can run several times per frame, so each branch rebuilds its Rects and checks
		// input on every call.
		switch (menu){
			case MenuOption.AR:
				AR();
				break;
			case MenuOption.MainMenu:
				MainMenu();
				break;
			case MenuOption.Attractions:
				Attractions();
				break;
			case MenuOption.Transportation:
				Transportation();
				break;
			case MenuOption.Neighborhoods:
				Neighborhoods();
				break;
			case MenuOption.Comments:
				Comments();
				break;
			
		}
	}
	
	private void Comments()
	{
		//The the background image fullscreen. 
		menuBackgroundRect = new Rect(0,0,Screen.width,Screen.height);
		GUI.DrawTexture(menuBackgroundRect, commentBackgound);
		
		//Set the text area
		comments = GUI.TextArea( new Rect( 0, Screen.height / 2 , Screen.width , Screen.height / 4 ) , comments );
		
		// Both conditions must hold. A Back tap during the release delay is dropped rather than
		// queued.
		if(GUI.Button(new Rect(0, Screen.height - (Screen.height / 10), Screen.width / 3, Screen.height / 10), "Back"))
		if(!wasAnyButtonRecentlyTouched)
		{
				//Goes back to the main menu.
				menu = MenuOption.MainMenu;
				//It indicates that we have pushed the button, then prevent touching it again and make sure that we can interact with toher buttons correctly.
				wasAnyButtonRecentlyTouched = true;
				// The flag is cleared after buttonsTimeReleaser seconds, 0.6 by default. Until
				// then every other button in this class ignores taps.
				Invoke ("ReleaseButtons", buttonsTimeReleaser);
		}
	}
	
	private void Attractions()
	{
		//We need to create a dynamic scrollbar that can be only move under certain condition.
		if(subMenu)
		{
			// This is a 2 by 4 grid of half-width, quarter-height cells. On a 1080x1920 screen
			// each cell is 540x480.
			subMenuRect[0] = new Rect(0, 0, Screen.width / 2, Screen.height / 4);
			subMenuRect[1] = new Rect(Screen.width / 2, 0, Screen.width / 2, Screen.height / 4);
			subMenuRect[2] = new Rect(0,Screen.height / 4, Screen.width / 2, Screen.height / 4);
			subMenuRect[3] = new Rect(Screen.width / 2 ,Screen.height / 4, Screen.width / 2, Screen.height / 4);
			subMenuRect[4] = new Rect(0,Screen.height / 2, Screen.width / 2, Screen.height / 4);
			subMenuRect[5] = new Rect(Screen.width / 2 ,Screen.height / 2, Screen.width / 2, Screen.height / 4);
			subMenuRect[6] = new Rect(0,(Screen.height / 4) *3 , Screen.width / 2, Screen.height / 4);
			subMenuRect[7] = new Rect(Screen.width / 2 ,(Screen.height / 4) * 3, Screen.width / 2, Screen.height / 4);
			
			// The attractions array must hold at least eight entries with a background, or drawing
			// throws.
			GUI.DrawTexture(subMenuRect[0],attractions[0].background);	
			GUI.DrawTexture(subMenuRect[1],attractions[1].background);	
			GUI.DrawTexture(subMenuRect[2],attractions[2].background);	
			GUI.DrawTexture(subMenuRect[3],attractions[3].background);	
			GUI.DrawTexture(subMenuRect[4],attractions[4].background);	
			GUI.DrawTexture(subMenuRect[5],attractions[5].background);	
			GUI.DrawTexture(subMenuRect[6],attractions[6].background);	
			GUI.DrawTexture(subMenuRect[7],attractions[7].background);	
			
			if(Input.GetMouseButtonDown(0))
			{
				// The loop keeps going after a hit but skips the rest because the flag is now set,
				// so only the first matching cell is chosen.
				for(byte i = 0; i < subMenuRect.Length ; i++)
				{
					if(wasAnyButtonRecentlyTouched)
					 	continue;
					
					if(subMenuRect[i].Contains(MousePosition()))
					{
						wasAnyButtonRecentlyTouched = true;
						attractionNumber = i;
						
						subMenu = false;
						Invoke ("ReleaseButtons", buttonsTimeReleaser);
					}
				}
			}
		}
		else{
			
			// Example: a texture 1024 wide on a 1080-wide screen gives |(|1024-1080|) - 1024| =
			// |56-1024| = 968.
			float heightScale = Mathf.Abs(Mathf.Abs(spanishTest.width - Screen.width) - spanishTest.width);
			
			// height / 100 is integer division. A 2048-high texture gives 20, so the view height
			// is 20 * 968 = 19360.
			viewRect = new Rect (0f, 0f, Screen.width, (spanishTest.height / 100) * heightScale);
				//	Shows the scrollbar.
				scrollPos = GUI.BeginScrollView (position, scrollPos, viewRect, false, true);
				//  Coustomize the scrollbar graphics.
				GUI.DrawTexture(viewRect, spanishTest);
				//	Close the Scrollbar.
				GUI.EndScrollView ();
			
			// Collect the first Y-Axis value when you start the scrolling.
			if(Input.GetMouseButtonDown(0))
			{
				// The scroll offset and the finger position are captured together on touch-down,
				// so the drag below stays relative to where it began.
				currentPos = scrollPos.y;
				startPos = Input.mousePosition.y;
			}
			
			if(Input.GetMouseButton(0))
				scrollPos = Vector2.up * (currentPos + -1f * (startPos - Input.mousePosition.y));
			
			
			// This fixed 50x25 px Back button does not scale with resolution, unlike the other
			// buttons.
			if(GUI.Button(new Rect(0, Screen.height - 25, 50, 25),"Back") && !wasAnyButtonRecentlyTouched)
			{
				menu = MenuOption.MainMenu;
				// subMenu is reset here so the grid shows again the next time this menu is opened.
				subMenu = true;
				
				wasAnyButtonRecentlyTouched = true;
				Invoke ("ReleaseButtons", buttonsTimeReleaser);
			}
		}
	}
		
	
	private void Transportation()
	{
		if(subMenu)
		{
			subMenuRect[0] = new Rect(0, 0, Screen.width, Screen.height / 4);
			subMenuRect[1] = new Rect(0, Screen.height / 4, Screen.width , Screen.height / 4);
			subMenuRect[2] = new Rect(0,(Screen.height / 4) * 2, Screen.width , Screen.height / 4);
			subMenuRect[3] = new Rect(0 ,(Screen.height / 4) * 3, Screen.width , Screen.height / 4);
			
			// The transportation array needs at least four entries with a background, and the
			// neighborhoods array below needs the same.
			GUI.DrawTexture(subMenuRect[0],transportation[0].background);	
			GUI.DrawTexture(subMenuRect[1],transportation[1].background);	
			GUI.DrawTexture(subMenuRect[2],transportation[2].background);	
			GUI.DrawTexture(subMenuRect[3],transportation[3].background);	
			
			
			if(Input.GetMouseButtonDown(0))
			{
				// attractionNumber is reused for these lists too, so its meaning depends on which
				// menu set it.
				for(byte i = 0; i < 4 ; i++)
				{
					if(wasAnyButtonRecentlyTouched)
					 	continue;
					
					if(subMenuRect[i].Contains(MousePosition()))
					{
						wasAnyButtonRecentlyTouched = true;
						attractionNumber = i;
						
						subMenu = false;
						Invoke ("ReleaseButtons", buttonsTimeReleaser);
					}
				}
			}
		}
	}
	
	private void Neighborhoods()
	{
		if(subMenu)
		{
			subMenuRect[0] = new Rect(0, 0, Screen.width, Screen.height / 4);
			subMenuRect[1] = new Rect(0, Screen.height / 4, Screen.width , Screen.height / 4);
			subMenuRect[2] = new Rect(0,(Screen.height / 4) * 2, Screen.width , Screen.height / 4);
			subMenuRect[3] = new Rect(0 ,(Screen.height / 4) * 3, Screen.width , Screen.height / 4);
			
			GUI.DrawTexture(subMenuRect[0],neighborhoods[0].background);	
			GUI.DrawTexture(subMenuRect[1],neighborhoods[1].background);	
			GUI.DrawTexture(subMenuRect[2],neighborhoods[2].background);	
			GUI.DrawTexture(subMenuRect[3],neighborhoods[3].background);	
			
			
			if(Input.GetMouseButtonDown(0))
			{
				for(byte i = 0; i < 4 ; i++)
				{
					if(wasAnyButtonRecentlyTouched)
					 	continue;
					
					if(subMenuRect[i].Contains(MousePosition()))
					{
						wasAnyButtonRecentlyTouched = true;
						attractionNumber = i;
						
						subMenu = false;
						Invoke ("ReleaseButtons", buttonsTimeReleaser);
					}
				}
			}
		}
	}
	
	
	private void MainMenu()
	{
		// Sizes are relative to a 1000 px wide screen. With menuButtonSize 500 on a 1080-wide
		// screen, the button is 540 wide.
		fixedMenuButtonSize = menuButtonSize * (Screen.width / 1000f); 
		
		menuBackgroundRect = new Rect(0,0,Screen.width,Screen.height);
		
		// The buttons sit at 1/6, 2/6, 3/6 and 4/6 of the height, each 1/4 as tall as it is wide.
		// The steps do not overlap, so at most one check below matches.
		attractionsRect = new Rect(Screen.width / 2 - fixedMenuButtonSize / 2f, (Screen.height / 6) * 1 - fixedMenuButtonSize / 6f, fixedMenuButtonSize, fixedMenuButtonSize / 4f);
		transportRect = new Rect(Screen.width / 2 - fixedMenuButtonSize / 2f, (Screen.height / 6) * 2 - fixedMenuButtonSize / 6f, fixedMenuButtonSize, fixedMenuButtonSize / 4f);
		neighborhoodsRect = new Rect(Screen.width / 2 - fixedMenuButtonSize / 2f, (Screen.height / 6) * 3 - fixedMenuButtonSize / 6f, fixedMenuButtonSize, fixedMenuButtonSize / 4f);
		// commentRect is computed, but nothing here draws it or tests it for a tap.
		commentRect = new Rect(Screen.width / 2 - fixedMenuButtonSize / 2f, (Screen.height / 6) * 4 - fixedMenuButtonSize / 6f, fixedMenuButtonSize, fixedMenuButtonSize / 4f);
		
		
		GUI.DrawTexture(menuBackgroundRect, menuBackground);
		GUI.DrawTexture(attractionsRect, attractionsButton);
		GUI.DrawTexture(transportRect, transportButton);
		GUI.DrawTexture(neighborhoodsRect, neighborhoodsButton);
		
		
		if(Input.GetMouseButtonDown(0))
		{
			//wasAnyButtonRecentlyTouched makes sure that you can't push the button lot of times.
			if(wasAnyButtonRecentlyTouched)
				return;
			// These are separate ifs rather than else-ifs. Each one sets the flag, but none
			// returns.
			if(attractionsRect.Contains(MousePosition()))
			{
				wasAnyButtonRecentlyTouched = true;
				subMenu = true;
				Application.OpenURL("http://city-guide.example/atracciones-turisticas-barcelona/");
				Invoke ("ReleaseButtons", buttonsTimeReleaser);
			}
			if(transportRect.Contains(MousePosition()))
			{
				wasAnyButtonRecentlyTouched = true;
				subMenu = true;
				Application.OpenURL("http://city-guide.example/transportes-barcelona/");
				Invoke ("ReleaseButtons", buttonsTimeReleaser);
			}
			if(neighborhoodsRect.Contains(MousePosition()))
			{
				wasAnyButtonRecentlyTouched = true;
				subMenu = true;
				Application.OpenURL("http://city-guide.example/barrios-barcelona/");
				Invoke ("ReleaseButtons", buttonsTimeReleaser);
			}
		}
		// The AR overlay is drawn on top of the main menu, so its buttons also take taps here.
		AR();
		
	}

	private void AR()
	{
		// This uses fixedButtonSize before it is updated below. It is 0 on the first call and
		// otherwise reflects the previous call, e.g. 128 * 1.08 = 138.24, giving 552.96.
		mainButtonWidth = (fixedButtonSize * 2) * 2 ;
		//ButtonSize it's used to fix the button in any resolution. 
		fixedButtonSize = buttonSize * (Screen.width / 1000f); 
		
		fixedLanguageButtonSize = languageButtonSize * (Screen.width / 1000f);	
		
		
		if(showTutorial == true)
			GUI.DrawTexture(new Rect(0, 0, (fixedButtonSize * 5), (fixedButtonSize * 5)), tutorial);
		
		// This is drawn after the tutorial, so the tutorial image lies beneath the render-mode
		// background.
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), backgroundRenderMode);
		
		//Area where the buttons will be drawned.
		touchModelRect = new Rect(Screen.width / 2f - mainButtonWidth / 2f, yOffeset * (Screen.height / 1000f), mainButtonWidth, fixedButtonSize);
		arRect = new Rect((Screen.width / 10f) * 1f ,Screen.height - fixedButtonSize - (yOffeset * (Screen.height / 1000f)),fixedButtonSize, fixedButtonSize);
		cameraRect = new Rect((Screen.width / 10f) * 3f ,Screen.height - fixedButtonSize - (yOffeset * (Screen.height / 1000f)),fixedButtonSize, fixedButtonSize);
		languageRect = new Rect((Screen.width / 10f) * 5f ,Screen.height - fixedButtonSize - (yOffeset * (Screen.height / 1000f)),fixedButtonSize, fixedButtonSize);
		menuRect = new Rect((Screen.width / 10f) * 7f ,Screen.height - fixedButtonSize - (yOffeset * (Screen.height / 1000f)),fixedButtonSize, fixedButtonSize);
		flashRect = new Rect((Screen.width / 10f) * 7f , (yOffeset * (Screen.height / 1000f)),fixedButtonSize, fixedButtonSize);
		// The language options are a quarter as tall as they are wide, placed yLanguageOffest
		// per-mille of the height above and below the quarter line.
		spanishRect = new Rect(Screen.width / 2 - fixedLanguageButtonSize / 2f, Screen.height / 4 - (Screen.height / 1000f * yLanguageOffest), fixedLanguageButtonSize, fixedLanguageButtonSize  / 2f  / 2f);
		englishRect = new Rect(Screen.width / 2 - fixedLanguageButtonSize / 2f, Screen.height / 4 + (Screen.height / 1000f * yLanguageOffest), fixedLanguageButtonSize, fixedLanguageButtonSize / 2f  / 2f);
		
		if(showLanguage)
		{
			//Show the menu choose Spanish/English
			GUI.DrawTexture(spanishRect, spanish);
			GUI.DrawTexture(englishRect, english);
		}
		if(isVisible)
		{
		GUI.DrawTexture(touchModelRect, touchModelButton);
		}
			GUI.DrawTexture(arRect, arButton);
			GUI.DrawTexture(cameraRect, cameraButton);
			GUI.DrawTexture(languageRect, languageButton);
			GUI.DrawTexture(menuRect, menuButton);
		// The flash button shows, and takes taps, only in AR mode once the tutorial is gone and no
		// target is visible.
		if(menu == MenuOption.AR && !showTutorial && isVisible == false)
			GUI.DrawTexture(flashRect, flashButton);	
		
		if(Input.GetMouseButtonDown(0))
		{
			//wasAnyButtonRecentlyTouched makes sure that you can't push the button lot of times.
			if(wasAnyButtonRecentlyTouched)
				return;
			//Developmental screenshot function.
			if(cameraRect.Contains(MousePosition()) && menu == MenuOption.AR)
			{
            	// The screenshot is read and saved before the flag and sound, so the saved image
            	// is whatever was rendered up to this point.
            	EtceteraAndroid.saveImageToGallery(SaveScreenshotToSDCard(), "Zenvafen MApp");
				wasAnyButtonRecentlyTouched = true;
				//Stops you from pushing the button a lot of times.
				Invoke ("ReleaseButtons", buttonsTimeReleaser);
				Camera.main.audio.PlayOneShot(cameraClickSound);
				return;
			}
			//Enable or disable flash
			if(flashRect.Contains(MousePosition()) && menu == MenuOption.AR && !showTutorial && isVisible == false)
			{
				mFlashEnabled = !mFlashEnabled;
				// mFlashEnabled is flipped before the call and not checked against its result, so
				// it can disagree with the torch if the device refuses.
				CameraDevice.Instance.SetFlashTorchMode(mFlashEnabled);
				wasAnyButtonRecentlyTouched = true;
				//Stops you from pushing the button a lot of times.
				Invoke ("ReleaseButtons", buttonsTimeReleaser);
				return;
			}
			//Start AR function
			if(arRect.Contains(MousePosition()) )
			{
				LuanchAR();
				wasAnyButtonRecentlyTouched = true;
				
				Invoke("ReleaseButtons", buttonsTimeReleaser);
				return;
			}
			//Opens the language menu.
			if(languageRect.Contains(MousePosition()) && menu == MenuOption.AR)
			{
				//Shows the language menu.
				showLanguage = true;
				//It indicates that we have pushed the button, then prevent touching it again and make sure that we can interact with toher buttons correctly.
				wasAnyButtonRecentlyTouched = true;
				Invoke ("ReleaseButtons", buttonsTimeReleaser);
				return;
			}
			//Spanish button
			if(showLanguage)
			{
				if(spanishRect.Contains(MousePosition()))
				{
					showLanguage = false;
					// Only the PlayerPrefs key is written here; no texture in this class changes
					// with it.
					PlayerPrefs.SetString("Language","Spanish");
					//It indicates that we have pushed the button, then prevent touching it again and make sure that we can interact with toher buttons correctly.
					wasAnyButtonRecentlyTouched = true;
					Invoke ("ReleaseButtons", buttonsTimeReleaser);
					return;
				}
				//English button
				if(englishRect.Contains(MousePosition()))
				{
					showLanguage = false;
					PlayerPrefs.SetString("Language","English");
					//It indicates that we have pushed the button, then prevent touching it again and make sure that we can interact with toher buttons correctly.
					wasAnyButtonRecentlyTouched = true;
					Invoke ("ReleaseButtons", buttonsTimeReleaser);
					return;
				}
			}
			//Menu, Here you are going to found other options like the Comments or the web.
			if(menuRect.Contains(MousePosition()) && menu == MenuOption.AR)
			{
				Application.OpenURL("http://www.partner-site.example");
				//Stops you from pushing the button a lot of times.
				wasAnyButtonRecentlyTouched = true;
				Invoke ("ReleaseButtons", buttonsTimeReleaser);
				return;
			}
		}
		
	}
	#region Functions
	/// <summary>
	/// This play a video that is fullscreen.
	/// </summary>
	/// <param name="video">
	/// All the videos that you will play.
	/// A <see cref="Video"/>
	/// </param>
	public void PlayVideo(Video video)
	{
		// On Android these names resolve inside StreamingAssets, so the file names, including the
		// spaces, must match exactly.
		switch (video)
		{
			case Video.Montjuic:
				Handheld.PlayFullScreenMovie("Montjuic.mp4" , Color.black, FullScreenMovieControlMode.Full, FullScreenMovieScalingMode.AspectFit);
				break;
			case Video.SagradaFamilia:
				Handheld.PlayFullScreenMovie("Sagrada Familia.mp4" , Color.black, FullScreenMovieControlMode.Full, FullScreenMovieScalingMode.AspectFit);
				break;
			case Video.TorreAgbar:
				Handheld.PlayFullScreenMovie("Torre Agbar.mp4" , Color.black, FullScreenMovieControlMode.Full, FullScreenMovieScalingMode.AspectFit);
				break;
		}
	}
	
	/// <summary>
	/// Returns a mouse position.
	/// </summary>
	/// <returns>
	/// The position.
	/// A <see cref="Vector3"/>
	/// </returns>
	public Vector3 MousePosition()
	{
		Vector3 mouse = Input.mousePosition;
		
		// This converts to GUI space, whose y runs downward. On a 1920-high screen, a touch at
		// y=1900 becomes 20.
		mouse = new Vector3(mouse.x, (Input.mousePosition.y - Screen.height) * -1,0);
		
		return mouse;
	}
	
	/// <summary>
	/// This functions makes possible pushing the buttons and take screenshots.
	/// </summary>
	private void ReleaseButtons()
	{
		//Makes possibling that all the button can be pushed.
		wasAnyButtonRecentlyTouched = false;
	}
	
	/// <summary>
	/// This function it's used as a developmental screenshot function.
	/// </summary>
	/// <returns>
	/// The screenshot0 to SD card.
	/// A <see cref="System.String"/>
	/// </returns>
	public string SaveScreenshotToSDCard()
	{
			//Variable to hold photo
			Texture2D lRendered = new Texture2D( Screen.width, Screen.height, TextureFormat.RGB24, false);
			//Read screen data into photo
			lRendered.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0, false);
			//Encode data as a PNG file
			byte[] lPhotoBytes = lRendered.EncodeToPNG();
			//Destroy initial objects.
			Destroy(lRendered);
			//file name
			string lFilePath = System.IO.Path.Combine( Application.persistentDataPath , "Picture " + pictureCount + ".png");
			//Write PNG file
			System.IO.File.WriteAllBytes(lFilePath, lPhotoBytes);
			//Increase the counter of pictures
			pictureCount++;
			// The counter is saved only after the file write succeeds, so a failed write does not
			// skip a number.
			PlayerPrefs.SetInt("PictureCount",pictureCount);
			return lFilePath;
	}
	
	/// <summary>
	/// It launchs the link in the placeholder of the brower.
	/// </summary>
	public void LaunchWWW()
	{
		// The literal text "Null" means no link. An empty or null link is still passed to OpenURL.
		if(link != "Null")
			Application.OpenURL(link);
	}
	
	
	public void LuanchAR()
	{
		//Set Reactivate
		CameraDevice.Instance.Start();
		menu = MenuOption.AR;
	}
	
	float ReSize(float dimension)
	{
		// A dimension of exactly 512 maps to the full screen width; anything else maps to half. On
		// a 1080-wide screen that is 1080 or 540.
		return (dimension != 512) ? Screen.width / 2 : Screen.width;
	}
	
	Rect AttractionLocalizer(Texture image, int imageNumber, int attractionNumber)
	{
		int imageColumn = 0;
		int imageRow = 0;
		
		// imageColumn and imageRow are always 0, so x and y are always 0. imageNumber and
		// attractionNumber are not read.
		int x = imageColumn * Screen.width / 2;
		int y = imageRow * Screen.width / 2;
		int width = (int)ReSize(image.width);
		int height = (int)ReSize(image.height);
		return new Rect(x, y, width, height);
	}
	#endregion
	
	public void HideTutorial()
	{
		// This matches the tap in Update that hides the tutorial, so callers can hide it without a
		// touch.
		if(showTutorial == true)
			showTutorial = false;
	}
}
