/*
 * Builds a results screen once, when the object starts, from values other code left in
 * PlayerPrefs: the name of the finished stage, its run time and the stored best time for that
 * stage. For the matching stage it decides whether the run set a new best, picks a coin reward
 * from that and from where the time falls against three stage-specific cutoffs, adds the reward to
 * the saved coin total, and turns on one of eight result panels. Runs under the slowest cutoff
 * also save a flag that unlocks the following stage, and that saved flag then picks which of two
 * next buttons is shown. All lasting state lives in PlayerPrefs keys, so rewards and unlocks
 * written here carry over to later runs and other scenes.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Start only ever turns these referenced objects on, never off, so whatever the scene already has
/// active stays active.
/// </summary>
public class Resultados : MonoBehaviour {

	/// <summary>
	/// Panels 0 to 3 mark a run that did not beat a saved best (30, 50, 70 and 100 coins); panel 7
	/// and panels 4 to 6 mark a new or first best (130, then 150, 170 and 200 coins).
	/// </summary>
	public GameObject boxFinish0;
	public GameObject boxFinish1;
	public GameObject boxFinish2;
	public GameObject boxFinish3;
	public GameObject boxFinish4;
	public GameObject boxFinish5;
	public GameObject boxFinish6;
	public GameObject boxFinish7;


	/// <summary>
	/// Shown when the next stage's unlock flag reads "true"; btnNextB is shown otherwise, so one of
	/// the pair is turned on whenever a stage name matches.
	/// </summary>
	public GameObject btnNext;
	public GameObject btnNextB;

	/// <summary>
	/// Each text field is a GameObject that must carry a UI Text component, since Start writes to
	/// it through GetComponent&lt;Text&gt;.
	/// </summary>
	public GameObject txtTempo;
	public GameObject txtRecord;
	public GameObject txtCoins;
	/// <summary>
	/// Start writes this one's text but never activates it, so it is visible only if the scene
	/// already has it active.
	/// </summary>
	public GameObject txtTotalCoins;
	public GameObject txtScene;


	/// <summary>
	/// Five independent if-blocks, one per stage name; SceneAtual holds a single string, so at most
	/// one block runs, and when the name matches none of them Start changes nothing. Each block
	/// repeats the same steps with its own record key, cutoffs and unlock flag, so a change to the
	/// reward rules has to be made in all five.
	/// </summary>
	void Start () {

		// SCENE 01
		if(PlayerPrefs.GetString ("SceneAtual").Equals ("Scene_01"))
		{
			// The stage label shows the raw key value, such as Scene_01.
			txtScene.SetActive (true);
			txtScene.GetComponent<Text> ().text = PlayerPrefs.GetString ("SceneAtual");

			txtTempo.SetActive (true);
			// The run time is shown with default float formatting, so it may carry several
			// decimals.
			txtTempo.GetComponent<Text> ().text = PlayerPrefs.GetFloat ("TempoAtualScene").ToString();
			txtCoins.SetActive (true);


			// A lower time is better. GetFloat gives 0 for a missing record key, and then this
			// test holds only for a negative run time, so a first clear normally falls through to
			// the zero-record branch below.
			if (PlayerPrefs.GetFloat ("TempoAtualScene") < PlayerPrefs.GetFloat ("TempoScene_001")) {
				// ATUALIZA O RECORDE
				PlayerPrefs.SetFloat ("TempoScene_001", PlayerPrefs.GetFloat ("TempoAtualScene"));

				// VERIFICA O VALOR
				if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 66.00f) {
					// At 66 or more a record run earns the lowest record tier, 130 coins with
					// panel 7, and this branch sets no unlock flag, so stage 02 stays locked
					// unless an earlier run already unlocked it.
					txtCoins.GetComponent<Text> ().text = "130";
					// Coins are kept as a float and added onto the saved total, so each time Start
					// runs for a finished stage the reward is added again.
					PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 130);
					boxFinish7.SetActive (true);
				} else {
					// Any time under 66 unlocks stage 02, and the flag is written before the coin
					// tier is chosen, so all three faster tiers save it.
					PlayerPrefs.SetString ("lblStage02", "true");

					// Cutoffs are tested from slow to fast so the first true test wins: 64 to
					// under 66 pays 150 (panel 4), 62 to under 64 pays 170 (panel 5), under 62
					// pays 200 (panel 6). Example: a new best of 63.5 fails 66 and 64, passes 62,
					// and pays 170.
					if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 64.00f) {
						txtCoins.GetComponent<Text> ().text = "150";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 150);
						boxFinish4.SetActive (true);
					} else if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 62.00f) {
						txtCoins.GetComponent<Text> ().text = "170";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 170);
						boxFinish5.SetActive (true);
					} else {
						txtCoins.GetComponent<Text> ().text = "200";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 200);
						boxFinish6.SetActive (true);
					}
				}
			}
			else if (PlayerPrefs.GetFloat ("TempoScene_001") == 0 || PlayerPrefs.GetFloat ("TempoScene_001").Equals (string.Empty)) {
				// ATUALIZA O RECORDE
				PlayerPrefs.SetFloat ("TempoScene_001", PlayerPrefs.GetFloat ("TempoAtualScene"));

				// VERIFICA O VALOR
				if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 66.00f) {
					// This branch runs when the stored record is 0, normally the first clear; it
					// saves the run time as the record and pays the same amounts as a new best.
					txtCoins.GetComponent<Text> ().text = "130";
					PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 130);
					boxFinish7.SetActive (true);
				} else {

					// ATIVAR O BOTAO
					PlayerPrefs.SetString ("lblStage02", "true");

					if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 64.00f) {
						txtCoins.GetComponent<Text> ().text = "150";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 150);
						boxFinish4.SetActive (true);
					} else if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 62.00f) {
						txtCoins.GetComponent<Text> ().text = "170";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 170);
						boxFinish5.SetActive (true);
					} else {
						txtCoins.GetComponent<Text> ().text = "200";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 200);
						boxFinish6.SetActive (true);
					}
				}
			}
			else {

				// VERIFICA O VALOR
				if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 66.00f) {
					// Reached when a record exists and this run did not beat it: the same cutoffs
					// apply but each tier pays 100 less, 30, 50, 70 or 100, with panels 0 to 3.
					// Example: record 60 and run 63.5 pays 70 with panel 2, and the record stays
					// 60.
					txtCoins.GetComponent<Text> ().text = "30";
					PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 30);
					boxFinish0.SetActive (true);
				} else {
				

					// ATIVAR O BOTAO
					PlayerPrefs.SetString ("lblStage02", "true");


					// The unlock flag was just written, so even a run that does not beat the
					// record unlocks stage 02 if it is under 66.
					if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 64.00f) {
						txtCoins.GetComponent<Text> ().text = "50";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 50);
						boxFinish1.SetActive (true);
					} else if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 62.00f) {
						txtCoins.GetComponent<Text> ().text = "70";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 70);
						boxFinish2.SetActive (true);
					} else {
						txtCoins.GetComponent<Text> ().text = "100";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 100);
						boxFinish3.SetActive (true);
					}
				}
			}

			// Read after the branches, so it shows the updated record when this run set one and
			// the older best otherwise.
			txtRecord.SetActive (true);
			txtRecord.GetComponent<Text> ().text = PlayerPrefs.GetFloat ("TempoScene_001").ToString ();
			// Shows the saved total after this run's reward was added.
			txtTotalCoins.GetComponent<Text> ().text = PlayerPrefs.GetFloat ("coins").ToString ();

			// The flag is read back from PlayerPrefs rather than taken from this run, so once any
			// earlier run unlocked stage 02 the next button appears even after a run of 66 or
			// more.
			if (PlayerPrefs.GetString ("lblStage02").Equals ("true")) {
				btnNext.SetActive (true);
			} else {
				btnNextB.SetActive (true);

			}
		}
	

		// SCENE 02
		if(PlayerPrefs.GetString ("SceneAtual").Equals ("Scene_02"))
		{
			// Scene_02 repeats the Scene_01 steps with record key TempoScene_002, unlock flag
			// lblStage03 and cutoffs 39, 37 and 35.
			txtScene.SetActive (true);
			txtScene.GetComponent<Text> ().text = PlayerPrefs.GetString ("SceneAtual");

			txtTempo.SetActive (true);
			txtTempo.GetComponent<Text> ().text = PlayerPrefs.GetFloat ("TempoAtualScene").ToString();
			txtCoins.SetActive (true);


			// Example: record 40 and run 36 is a new best; it saves 36, sets lblStage03, fails 37,
			// passes 35 and pays 170 with panel 5.
			if (PlayerPrefs.GetFloat ("TempoAtualScene") < PlayerPrefs.GetFloat ("TempoScene_002")) {
				// ATUALIZA O RECORDE
				PlayerPrefs.SetFloat ("TempoScene_002", PlayerPrefs.GetFloat ("TempoAtualScene"));

				// VERIFICA O VALOR
				if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 39.00f) {
					// A record run of 39 or more pays 130 and leaves lblStage03 as it was.
					txtCoins.GetComponent<Text> ().text = "130";
					PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 130);
					boxFinish7.SetActive (true);
				} else {
					PlayerPrefs.SetString ("lblStage03", "true");

					if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 37.00f) {
						txtCoins.GetComponent<Text> ().text = "150";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 150);
						boxFinish4.SetActive (true);
					} else if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 35.00f) {
						txtCoins.GetComponent<Text> ().text = "170";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 170);
						boxFinish5.SetActive (true);
					} else {
						txtCoins.GetComponent<Text> ().text = "200";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 200);
						boxFinish6.SetActive (true);
					}
				}
			}
			else if (PlayerPrefs.GetFloat ("TempoScene_002") == 0 || PlayerPrefs.GetFloat ("TempoScene_002").Equals (string.Empty)) {
				// ATUALIZA O RECORDE
				PlayerPrefs.SetFloat ("TempoScene_002", PlayerPrefs.GetFloat ("TempoAtualScene"));

				// VERIFICA O VALOR
				if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 39.00f) {
					// Zero-record case for stage 02: a run of 38, for example, becomes the record
					// and pays 150 with panel 4.
					txtCoins.GetComponent<Text> ().text = "130";
					PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 130);
					boxFinish7.SetActive (true);
				} else {

					// ATIVAR O BOTAO
					PlayerPrefs.SetString ("lblStage03", "true");

					if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 37.00f) {
						txtCoins.GetComponent<Text> ().text = "150";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 150);
						boxFinish4.SetActive (true);
					} else if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 35.00f) {
						txtCoins.GetComponent<Text> ().text = "170";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 170);
						boxFinish5.SetActive (true);
					} else {
						txtCoins.GetComponent<Text> ().text = "200";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 200);
						boxFinish6.SetActive (true);
					}
				}
			}
			else {

				// VERIFICA O VALOR
				if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 39.00f) {
					// Record kept: 30 coins at 39 or more, otherwise 50, 70 or 100 as the time
					// drops past 37 and 35.
					txtCoins.GetComponent<Text> ().text = "30";
					PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 30);
					boxFinish0.SetActive (true);
				} else {


					// ATIVAR O BOTAO
					PlayerPrefs.SetString ("lblStage03", "true");


					if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 37.00f) {
						txtCoins.GetComponent<Text> ().text = "50";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 50);
						boxFinish1.SetActive (true);
					} else if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 35.00f) {
						txtCoins.GetComponent<Text> ().text = "70";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 70);
						boxFinish2.SetActive (true);
					} else {
						txtCoins.GetComponent<Text> ().text = "100";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 100);
						boxFinish3.SetActive (true);
					}
				}
			}

			txtRecord.SetActive (true);
			// Shows TempoScene_002 as it stands after this run.
			txtRecord.GetComponent<Text> ().text = PlayerPrefs.GetFloat ("TempoScene_002").ToString ();
			txtTotalCoins.GetComponent<Text> ().text = PlayerPrefs.GetFloat ("coins").ToString ();

			// lblStage03 decides the button, so an unlock from an earlier run still counts.
			if (PlayerPrefs.GetString ("lblStage03").Equals ("true")) {
				btnNext.SetActive (true);
			} else {
				btnNextB.SetActive (true);

			}
		}


		// SCENE 03
		if(PlayerPrefs.GetString ("SceneAtual").Equals ("Scene_03"))
		{
			// Scene_03 uses TempoScene_003, unlocks lblStage04 and cuts at 52, 50 and 48.
			txtScene.SetActive (true);
			txtScene.GetComponent<Text> ().text = PlayerPrefs.GetString ("SceneAtual");

			txtTempo.SetActive (true);
			txtTempo.GetComponent<Text> ().text = PlayerPrefs.GetFloat ("TempoAtualScene").ToString();
			txtCoins.SetActive (true);


			// Example: record 55 and run 47 is a new best under every cutoff, so it saves 47 and
			// pays 200 with panel 6.
			if (PlayerPrefs.GetFloat ("TempoAtualScene") < PlayerPrefs.GetFloat ("TempoScene_003")) {
				// ATUALIZA O RECORDE
				PlayerPrefs.SetFloat ("TempoScene_003", PlayerPrefs.GetFloat ("TempoAtualScene"));

				// VERIFICA O VALOR
				if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 52.00f) {
					txtCoins.GetComponent<Text> ().text = "130";
					PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 130);
					boxFinish7.SetActive (true);
				} else {
					PlayerPrefs.SetString ("lblStage04", "true");

					if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 50.00f) {
						txtCoins.GetComponent<Text> ().text = "150";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 150);
						boxFinish4.SetActive (true);
					} else if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 48.00f) {
						txtCoins.GetComponent<Text> ().text = "170";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 170);
						boxFinish5.SetActive (true);
					} else {
						txtCoins.GetComponent<Text> ().text = "200";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 200);
						boxFinish6.SetActive (true);
					}
				}
			}
			else if (PlayerPrefs.GetFloat ("TempoScene_003") == 0 || PlayerPrefs.GetFloat ("TempoScene_003").Equals (string.Empty)) {
				// ATUALIZA O RECORDE
				PlayerPrefs.SetFloat ("TempoScene_003", PlayerPrefs.GetFloat ("TempoAtualScene"));

				// VERIFICA O VALOR
				if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 52.00f) {
					txtCoins.GetComponent<Text> ().text = "130";
					PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 130);
					boxFinish7.SetActive (true);
				} else {

					// ATIVAR O BOTAO
					PlayerPrefs.SetString ("lblStage04", "true");

					if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 50.00f) {
						txtCoins.GetComponent<Text> ().text = "150";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 150);
						boxFinish4.SetActive (true);
					} else if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 48.00f) {
						txtCoins.GetComponent<Text> ().text = "170";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 170);
						boxFinish5.SetActive (true);
					} else {
						txtCoins.GetComponent<Text> ().text = "200";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 200);
						boxFinish6.SetActive (true);
					}
				}
			}
			else {

				// VERIFICA O VALOR
				if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 52.00f) {
					// A slow repeat here, 52 or more without beating the record, pays 30 and shows
					// panel 0; for example record 45 and run 53.
					txtCoins.GetComponent<Text> ().text = "30";
					PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 30);
					boxFinish0.SetActive (true);
				} else {


					// ATIVAR O BOTAO
					PlayerPrefs.SetString ("lblStage04", "true");


					if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 50.00f) {
						txtCoins.GetComponent<Text> ().text = "50";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 50);
						boxFinish1.SetActive (true);
					} else if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 48.00f) {
						txtCoins.GetComponent<Text> ().text = "70";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 70);
						boxFinish2.SetActive (true);
					} else {
						txtCoins.GetComponent<Text> ().text = "100";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 100);
						boxFinish3.SetActive (true);
					}
				}
			}

			txtRecord.SetActive (true);
			// Shows TempoScene_003 after any update made above.
			txtRecord.GetComponent<Text> ().text = PlayerPrefs.GetFloat ("TempoScene_003").ToString ();
			txtTotalCoins.GetComponent<Text> ().text = PlayerPrefs.GetFloat ("coins").ToString ();

			// lblStage04 picks between the two next buttons for this stage.
			if (PlayerPrefs.GetString ("lblStage04").Equals ("true")) {
				btnNext.SetActive (true);
			} else {
				btnNextB.SetActive (true);

			}
		}


		// SCENE 04
		if(PlayerPrefs.GetString ("SceneAtual").Equals ("Scene_04"))
		{
			// Scene_04 uses TempoScene_004, unlocks lblStage05 and cuts at 54, 52 and 50.
			txtScene.SetActive (true);
			txtScene.GetComponent<Text> ().text = PlayerPrefs.GetString ("SceneAtual");

			txtTempo.SetActive (true);
			txtTempo.GetComponent<Text> ().text = PlayerPrefs.GetFloat ("TempoAtualScene").ToString();
			txtCoins.SetActive (true);


			// Example: record 56 and run 53 is a new best; 53 is under 54 but at least 52, so it
			// pays 150 with panel 4.
			if (PlayerPrefs.GetFloat ("TempoAtualScene") < PlayerPrefs.GetFloat ("TempoScene_004")) {
				// ATUALIZA O RECORDE
				PlayerPrefs.SetFloat ("TempoScene_004", PlayerPrefs.GetFloat ("TempoAtualScene"));

				// VERIFICA O VALOR
				if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 54.00f) {
					txtCoins.GetComponent<Text> ().text = "130";
					PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 130);
					boxFinish7.SetActive (true);
				} else {
					PlayerPrefs.SetString ("lblStage05", "true");

					if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 52.00f) {
						txtCoins.GetComponent<Text> ().text = "150";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 150);
						boxFinish4.SetActive (true);
					} else if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 50.00f) {
						txtCoins.GetComponent<Text> ().text = "170";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 170);
						boxFinish5.SetActive (true);
					} else {
						txtCoins.GetComponent<Text> ().text = "200";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 200);
						boxFinish6.SetActive (true);
					}
				}
			}
			else if (PlayerPrefs.GetFloat ("TempoScene_004") == 0 || PlayerPrefs.GetFloat ("TempoScene_004").Equals (string.Empty)) {
				// ATUALIZA O RECORDE
				PlayerPrefs.SetFloat ("TempoScene_004", PlayerPrefs.GetFloat ("TempoAtualScene"));

				// VERIFICA O VALOR
				if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 54.00f) {
					txtCoins.GetComponent<Text> ().text = "130";
					PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 130);
					boxFinish7.SetActive (true);
				} else {

					// ATIVAR O BOTAO
					PlayerPrefs.SetString ("lblStage05", "true");

					if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 52.00f) {
						txtCoins.GetComponent<Text> ().text = "150";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 150);
						boxFinish4.SetActive (true);
					} else if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 50.00f) {
						txtCoins.GetComponent<Text> ().text = "170";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 170);
						boxFinish5.SetActive (true);
					} else {
						txtCoins.GetComponent<Text> ().text = "200";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 200);
						boxFinish6.SetActive (true);
					}
				}
			}
			else {

				// VERIFICA O VALOR
				if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 54.00f) {
					txtCoins.GetComponent<Text> ().text = "30";
					PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 30);
					boxFinish0.SetActive (true);
				} else {


					// ATIVAR O BOTAO
					PlayerPrefs.SetString ("lblStage05", "true");


					// Example: record 51 and run 51.5 does not beat it; 51.5 is under 52 but at
					// least 50, so it pays 70 with panel 2.
					if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 52.00f) {
						txtCoins.GetComponent<Text> ().text = "50";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 50);
						boxFinish1.SetActive (true);
					} else if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 50.00f) {
						txtCoins.GetComponent<Text> ().text = "70";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 70);
						boxFinish2.SetActive (true);
					} else {
						txtCoins.GetComponent<Text> ().text = "100";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 100);
						boxFinish3.SetActive (true);
					}
				}
			}

			txtRecord.SetActive (true);
			// Shows TempoScene_004 after any update made above.
			txtRecord.GetComponent<Text> ().text = PlayerPrefs.GetFloat ("TempoScene_004").ToString ();
			txtTotalCoins.GetComponent<Text> ().text = PlayerPrefs.GetFloat ("coins").ToString ();

			// lblStage05 picks the button, including an unlock saved by an earlier run.
			if (PlayerPrefs.GetString ("lblStage05").Equals ("true")) {
				btnNext.SetActive (true);
			} else {
				btnNextB.SetActive (true);

			}
		}


		// SCENE 05
		if(PlayerPrefs.GetString ("SceneAtual").Equals ("Scene_05"))
		{
			// Scene_05, the last stage handled here, uses TempoScene_005, unlocks lblStage06 and
			// cuts at 69, 67 and 65.
			txtScene.SetActive (true);
			txtScene.GetComponent<Text> ().text = PlayerPrefs.GetString ("SceneAtual");

			txtTempo.SetActive (true);
			txtTempo.GetComponent<Text> ().text = PlayerPrefs.GetFloat ("TempoAtualScene").ToString();
			txtCoins.SetActive (true);


			// Same three-way test as the other stages: beat the saved best, no best saved yet, or
			// neither.
			if (PlayerPrefs.GetFloat ("TempoAtualScene") < PlayerPrefs.GetFloat ("TempoScene_005")) {
				// ATUALIZA O RECORDE
				PlayerPrefs.SetFloat ("TempoScene_005", PlayerPrefs.GetFloat ("TempoAtualScene"));

				// VERIFICA O VALOR
				if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 69.00f) {
					txtCoins.GetComponent<Text> ().text = "130";
					PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 130);
					boxFinish7.SetActive (true);
				} else {
					PlayerPrefs.SetString ("lblStage06", "true");

					if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 67.00f) {
						txtCoins.GetComponent<Text> ().text = "150";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 150);
						boxFinish4.SetActive (true);
					} else if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 65.00f) {
						txtCoins.GetComponent<Text> ().text = "170";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 170);
						boxFinish5.SetActive (true);
					} else {
						txtCoins.GetComponent<Text> ().text = "200";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 200);
						boxFinish6.SetActive (true);
					}
				}
			}
			else if (PlayerPrefs.GetFloat ("TempoScene_005") == 0 || PlayerPrefs.GetFloat ("TempoScene_005").Equals (string.Empty)) {
				// ATUALIZA O RECORDE
				PlayerPrefs.SetFloat ("TempoScene_005", PlayerPrefs.GetFloat ("TempoAtualScene"));

				// VERIFICA O VALOR
				if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 69.00f) {
					// Example: with no saved best and a run of 70, the first test fails, this
					// branch saves 70 as the record and, since 70 is at least 69, pays 130 with
					// panel 7 and leaves lblStage06 as it was.
					txtCoins.GetComponent<Text> ().text = "130";
					PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 130);
					boxFinish7.SetActive (true);
				} else {

					// ATIVAR O BOTAO
					PlayerPrefs.SetString ("lblStage06", "true");

					if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 67.00f) {
						txtCoins.GetComponent<Text> ().text = "150";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 150);
						boxFinish4.SetActive (true);
					} else if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 65.00f) {
						txtCoins.GetComponent<Text> ().text = "170";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 170);
						boxFinish5.SetActive (true);
					} else {
						txtCoins.GetComponent<Text> ().text = "200";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 200);
						boxFinish6.SetActive (true);
					}
				}
			}
			else {
				// VERIFICA O VALOR
				if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 69.00f) {
					txtCoins.GetComponent<Text> ().text = "30";
					PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 30);
					boxFinish0.SetActive (true);
				} else {


					// ATIVAR O BOTAO
					PlayerPrefs.SetString ("lblStage06", "true");


					// A repeat run under 69 has just saved lblStage06, and the tier pays 50, 70 or
					// 100 as the time drops past 67 and 65.
					if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 67.00f) {
						txtCoins.GetComponent<Text> ().text = "50";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 50);
						boxFinish1.SetActive (true);
					} else if (PlayerPrefs.GetFloat ("TempoAtualScene") >= 65.00f) {
						txtCoins.GetComponent<Text> ().text = "70";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 70);
						boxFinish2.SetActive (true);
					} else {
						txtCoins.GetComponent<Text> ().text = "100";
						PlayerPrefs.SetFloat ("coins", PlayerPrefs.GetFloat ("coins") + 100);
						boxFinish3.SetActive (true);
					}
				}
			}

			txtRecord.SetActive (true);
			// Shows TempoScene_005 after any update made above.
			txtRecord.GetComponent<Text> ().text = PlayerPrefs.GetFloat ("TempoScene_005").ToString ();
			txtTotalCoins.GetComponent<Text> ().text = PlayerPrefs.GetFloat ("coins").ToString ();

			// lblStage06 picks the button for the fifth stage.
			if (PlayerPrefs.GetString ("lblStage06").Equals ("true")) {
				btnNext.SetActive (true);
			} else {
				btnNextB.SetActive (true);

			}
		}
	}

	/// <summary>
	/// No per-frame work; everything on this screen is set once in Start.
	/// </summary>
	void Update () {
		
	}
}
