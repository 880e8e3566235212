/*
 * Totals tamer points from unlock preferences and shows the result. Start reads one integer
 * preference per creature name. A value of exactly 1 adds that creature's fixed weight (10, 50,
 * 300 or 1000) to contagem. The sum is saved under quantidadeTamerPoints and written to numero, so
 * readers of that key see the total from the last time this ran.
 */
using UnityEngine;
using UnityEngine.UI;

public class tamerPointsDisplay : MonoBehaviour
{
		public Text numero;
		/// <summary>
		/// An int field starts at 0, and Start only adds to it, so each object computes the total
		/// once.
		/// </summary>
		private int contagem;

		// Use this for initialization
		void Start ()
		{
				// Only exactly 1 counts; a missing key reads as 0 from PlayerPrefs.GetInt and adds
				// nothing.
				if (PlayerPrefs.GetInt ("agumon") == 1) {
						contagem += 10;
				}

				if (PlayerPrefs.GetInt ("blackagumon") == 1) {
						contagem += 10;
				}

				if (PlayerPrefs.GetInt ("toyagumon") == 1) {
						contagem += 10;
				}

				// For example, with only agumon and greymon unlocked, the total is 10 + 50 = 60.
				if (PlayerPrefs.GetInt ("leomon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("unimon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("darktyranomon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("greymon") == 1) {
						contagem += 50;
				}

				// skullgreymon, metalgreymon and saberleomon at 300 each add 900 together.
				if (PlayerPrefs.GetInt ("skullgreymon") == 1) {
						contagem += 300;
				}

				if (PlayerPrefs.GetInt ("metalgreymon") == 1) {
						contagem += 300;
				}

				if (PlayerPrefs.GetInt ("saberleomon") == 1) {
						contagem += 300;
				}

				// 1000 is the largest single weight in this list.
				if (PlayerPrefs.GetInt ("wargreymon") == 1) {
						contagem += 1000;
				}

				// Every entry repeats this pattern; a new creature needs its own block whose key
				// matches the stored preference name exactly.
				if (PlayerPrefs.GetInt ("gabumon") == 1) {
						contagem += 10;
				}

				if (PlayerPrefs.GetInt ("kumamon") == 1) {
						contagem += 10;
				}

				if (PlayerPrefs.GetInt ("wizardmon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("grizzmon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("garurumon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("monzaemon") == 1) {
						contagem += 300;
				}

				if (PlayerPrefs.GetInt ("weregarurumon") == 1) {
						contagem += 300;
				}

				if (PlayerPrefs.GetInt ("reapermon") == 1) {
						contagem += 300;
				}

				if (PlayerPrefs.GetInt ("metalgarurumon") == 1) {
						contagem += 1000;
				}

				// palmon, lalamon and floramon are three 10-point keys in a row, 30 if all are
				// unlocked.
				if (PlayerPrefs.GetInt ("palmon") == 1) {
						contagem += 10;
				}

				if (PlayerPrefs.GetInt ("lalamon") == 1) {
						contagem += 10;
				}

				if (PlayerPrefs.GetInt ("floramon") == 1) {
						contagem += 10;
				}

				if (PlayerPrefs.GetInt ("sunflowmon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("togemon") == 1) {
						contagem += 50;
				}
		
				if (PlayerPrefs.GetInt ("vegiemon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("kiwimon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("lilamon") == 1) {
						contagem += 300;
				}

				if (PlayerPrefs.GetInt ("lilymon") == 1) {
						contagem += 300;
				}

				if (PlayerPrefs.GetInt ("deramon") == 1) {
						contagem += 300;
				}

				if (PlayerPrefs.GetInt ("rosemon") == 1) {
						contagem += 1000;
				}

				if (PlayerPrefs.GetInt ("demidevimon") == 1) {
						contagem += 10;
				}

				if (PlayerPrefs.GetInt ("patamon") == 1) {
						contagem += 10;
				}

				if (PlayerPrefs.GetInt ("renamon") == 1) {
						contagem += 10;
				}

				if (PlayerPrefs.GetInt ("devimon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("angemon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("kyubimon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("taomon") == 1) {
						contagem += 300;
				}

				if (PlayerPrefs.GetInt ("gigadramon") == 1) {
						contagem += 300;
				}

				if (PlayerPrefs.GetInt ("holyangemon") == 1) {
						contagem += 300;
				}

				if (PlayerPrefs.GetInt ("seraphimon") == 1) {
						contagem += 1000;
				}

				// tentomon is the only 10-point key in its run; the three that follow are worth 50
				// each.
				if (PlayerPrefs.GetInt ("tentomon") == 1) {
						contagem += 10;
				}

				if (PlayerPrefs.GetInt ("kabuterimon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("kuwamon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("stingmon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("grankuwamon") == 1) {
						contagem += 300;
				}

				if (PlayerPrefs.GetInt ("megakabuterimon") == 1) {
						contagem += 300;
				}

				if (PlayerPrefs.GetInt ("dinobeemon") == 1) {
						contagem += 300;
				}

				if (PlayerPrefs.GetInt ("herculeskabuterimon") == 1) {
						contagem += 1000;
				}

				// This run holds four 50-point keys (birdramon to diatrymon) followed by four
				// 300-point keys.
				if (PlayerPrefs.GetInt ("biyomon") == 1) {
						contagem += 10;
				}

				if (PlayerPrefs.GetInt ("birdramon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("peckmon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("kokatorimon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("diatrymon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("garudamon") == 1) {
						contagem += 300;
				}

				if (PlayerPrefs.GetInt ("yatagaramon") == 1) {
						contagem += 300;
				}

				if (PlayerPrefs.GetInt ("digitamamon") == 1) {
						contagem += 300;
				}

				if (PlayerPrefs.GetInt ("crossmon") == 1) {
						contagem += 300;
				}

				if (PlayerPrefs.GetInt ("phoenixmon") == 1) {
						contagem += 1000;
				}

				if (PlayerPrefs.GetInt ("numemon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("etemon") == 1) {
						contagem += 300;
				}

				if (PlayerPrefs.GetInt ("metaletemon") == 1) {
						contagem += 1000;
				}

				if (PlayerPrefs.GetInt ("betamon") == 1) {
						contagem += 10;
				}

				if (PlayerPrefs.GetInt ("gomamon") == 1) {
						contagem += 10;
				}

				if (PlayerPrefs.GetInt ("ikkakumon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("seadramon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("zudomon") == 1) {
						contagem += 300;
				}

				if (PlayerPrefs.GetInt ("megaseadramon") == 1) {
						contagem += 300;
				}

				if (PlayerPrefs.GetInt ("vikemon") == 1) {
						contagem += 1000;
				}

				if (PlayerPrefs.GetInt ("metalseadramon") == 1) {
						contagem += 1000;
				}

				if (PlayerPrefs.GetInt ("veemon") == 1) {
						contagem += 10;
				}

				if (PlayerPrefs.GetInt ("exveemon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("paildramon") == 1) {
						contagem += 300;
				}

				if (PlayerPrefs.GetInt ("imperialdramon") == 1) {
						contagem += 1000;
				}

				// imperialdramon and imperialdramonpaladin are separate keys, so owning both adds
				// 2000.
				if (PlayerPrefs.GetInt ("imperialdramonpaladin") == 1) {
						contagem += 1000;
				}

				if (PlayerPrefs.GetInt ("magnamon") == 1) {
						contagem += 50;
				}
		
				if (PlayerPrefs.GetInt ("flamedramon") == 1) {
						contagem += 50;
				}

				// salamon, tailmon and angewomon add 10, 50 and 300, which is 360 together.
				if (PlayerPrefs.GetInt ("salamon") == 1) {
						contagem += 10;
				}

				if (PlayerPrefs.GetInt ("tailmon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("angewomon") == 1) {
						contagem += 300;
				}

				// The last four keys cover each weight once: 10 + 50 + 300 + 1000 = 1360.
				if (PlayerPrefs.GetInt ("dorumon") == 1) {
						contagem += 10;
				}

				if (PlayerPrefs.GetInt ("dorugamon") == 1) {
						contagem += 50;
				}

				if (PlayerPrefs.GetInt ("dorugreymon") == 1) {
						contagem += 300;
				}

				if (PlayerPrefs.GetInt ("dorugoramon") == 1) {
						contagem += 1000;
				}

				// Overwrites the stored total every time, so it also drops when a key is no longer
				// 1.
				PlayerPrefs.SetInt("quantidadeTamerPoints", contagem);

				numero.text = contagem.ToString ();
		}
}
