using UnityEngine;
using EVP;
using UnityEngine.UI;
[RequireComponent(typeof(RCCDashboardInputs))]
public class RCCUIDashboardDisplay : MonoBehaviour
{

    RCCDashboardInputs inputs;        // Main input manager of RCC Dashboard. It will find rotations, rpm, kmh, or gear of the vehicle.

    float RPMNeedleRotation;        // Needle rotation for RPM.
    float KMHNeedleRotation;        // Needle rotation for KMH.
    float smoothedNeedleRotation;   // Current smooth Needle rotation.
    private EVP.VehicleTelemetry vt;
public EVP.VehicleTelemetry L200;
public EVP.VehicleTelemetry F150;
public Iniciar iniciar;
    #region NGUI Needles

    public RCCDashboardInputs NGUIInputs;   // NGUIInputs.
    public GameObject NGUIRPMNeedle;        // NGUIRPMNeedle.
    public GameObject NGUIKMHNeedle;        // NGUIKMHNeedle.
    public Text RPMLabel;
    public Text KMHLabel;
    public Text GearLabel;
    public Text Tempo;
    #endregion

    #region Configuration
    //Angles and limit values for displaying gauges on the dashboard.
    public float minimumRPMNeedleAngle = 20f;
    public float maximumRPMNeedleAngle = 160f;
    public float minimumKMHNeedleAngle = -25f;
    public float maximumKMHNeedleAngle = 155f;
    public float maxEngineRPM = 6000f;
    public float minEngineRPM = 1000f;
    public float maxspeed = 180f;
    #endregion

    void Start () {

      // Only "L200" or "F150" assigns a telemetry source; any other SelectCar value leaves vt
      // null, and Update reads it every frame.
      if(PlayerPrefs.GetString("SelectCar").Equals("L200")){
          vt = L200;
      }

      if(PlayerPrefs.GetString("SelectCar").Equals("F150")){
          vt = F150;
      }

        // Finding main input manager of RCC Dashboard. It should be attached on the same gameobject.
        inputs = GetComponent<RCCDashboardInputs>();

    }
    	void Update () {
        //Texts
       RPMLabel.text = vt.rpm.ToString("0");
        KMHLabel.text = vt.km.ToString("0");
        // A negative gear shows as "R"; zero and positive gears show as numbers.
        GearLabel.text = vt.gear >= 0 ? vt.gear.ToString("0") : "R";
		    Tempo.text = iniciar.tempoAtual.ToString() + " s";

        // Fooling NGUI Inputs.
        NGUIInputs.RPM = vt.rpm;
        NGUIInputs.KMH = vt.km;
        // The real gear is passed only while rpm is above -10; otherwise -1 is sent.
        NGUIInputs.Gear = vt.rpm > -10f ? vt.gear : -1f;

        // Finding current needle rotation angle for RPM.
        RPMNeedleRotation = Mathf.Lerp(minimumRPMNeedleAngle, maximumRPMNeedleAngle, (vt.rpm - (minEngineRPM / 1.5f)) / ((maxEngineRPM + minEngineRPM)));

        // Finding current needle rotation angle for KMH.
        KMHNeedleRotation = Mathf.Lerp(minimumKMHNeedleAngle, maximumKMHNeedleAngle, vt.km / (maxspeed));

        // Smoothing needle rotation just for nice styling.
        smoothedNeedleRotation = Mathf.Lerp(smoothedNeedleRotation, RPMNeedleRotation, Time.deltaTime * 5f);

        // NGUI
        NGUIRPMNeedle.transform.eulerAngles = new Vector3(NGUIRPMNeedle.transform.eulerAngles.x, NGUIRPMNeedle.transform.eulerAngles.y, -smoothedNeedleRotation);
        NGUIKMHNeedle.transform.eulerAngles = new Vector3(NGUIKMHNeedle.transform.eulerAngles.x, NGUIKMHNeedle.transform.eulerAngles.y, -KMHNeedleRotation);

    }



}
