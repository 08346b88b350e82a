/*
 * Holds game state shared between scenes in one lazily created plain C# object. Because it is not
 * a MonoBehaviour, its values survive the scene loads that destroy components. Scenes read and
 * write its public fields through Instance.
 */
using UnityEngine;

public class GameManager
{
	
	private static GameManager instance;
	
	/// <summary>
	/// Only b_IsFirstTime has the initializer, but both start false because that is the default for
	/// bool.
	/// </summary>
	public bool  b_FirstTimeGame, b_IsFirstTime=false;
	
	
	public bool b_ratingDialogShown;
	
	
	public Vector3 v_LastPosition=Vector3.zero;
	public Vector3 v_CurrentPosition=Vector3.zero;
	
	public bool b_OneDirtDone,b_TwoDirtDone,b_ThreeDirtDone,
	b_FourDirtDone,b_FiveDirtDone,b_SixDirtDone,b_DirstCompleted;
	
	
	public int i_TruckNo=1;
	public int i_TruckColorNo=3;
	public int i_SelectedCar=1;
	public int i_SelectedColor=1;
	public int i_SelectedTyre=1;
	
	public bool b_SecondTyreDone;
	public bool b_ThirdTyreDone;
	public bool b_FirstTyreDone;
	public bool b_AllTyreDone;
	
	public string s_DialogObjectName=string.Empty;
	
	
	public bool b_SoapFirstPos,b_SoapCompleted;
	public bool b_SoapUpdateStopper;
	
	public bool b_WaterShowerDone,b_WaterShowerFirst,b_WaterCompleted;
	
	public bool b_TowelDone,b_TowelCompleted;
	
	public bool b_ShinerDone,b_ShinerCompleted;
	
	public bool b_CrackFirstDone,b_CrackSecondDone,b_AllCrackDone;
	
	
	
	
	public int i_SelectedSticker;
	public int i_SelectedAddon;
	public int i_SelectedLight;
	public int i_SelectedSmiley;
	public int i_SelectedBg;
	
	
	public float f_StickerX,f_StickerY,f_SmileyX,f_SmileyY,f_AddonX,f_AddonY;
	
	public float f_SoapDummyValue,f_ShowerDummyValue;
	
	
	public bool b_ExitDialogEnable;
	public bool b_BtnEnabled;
	
	public bool isCarrotEnabled;
	public GameObject HandObject;
	/// <summary>
	/// LoadingScene reads this to choose the next level: a value of 1 loads level 3, and 2 loads
	/// level 6.
	/// </summary>
	public int SelectionJ;
	/// <summary>
	/// ctr, ctr1, ctr2 and count are reset to 0 by Flashscene.Start.
	/// </summary>
	public int ctr;
	public int ctr1;
	public int ctr2;
	public int ctr3;
	public int count,count1;
	public int lensectr1;
	public int screwcount;
	
	
  	private GameManager()
	{
	 	 
	}
	
	public static GameManager Instance
	{
		get
		{			
			// The instance is created on first access and reused afterwards. The private
			// constructor leaves this as the only way to get one.
			if(instance==null)
			{
				instance=new GameManager();			
			}			
			return instance;			
		}		
	}
	

}
