// A plain stand-in for the ad plug-in, an ad service not rebuilt here: it shows no ad and only
// counts how often one was asked for.
public class AdmobVNTIS_Interstitial : UnityEngine.MonoBehaviour
{
	public int calls;
	public void showInterstitial() => calls++;
}
