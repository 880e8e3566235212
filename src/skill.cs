/*
 * Charges one lane's skill in a battle. The public upload methods compare a tap with bitAtual. A
 * match starts a coroutine that counts an upload and grows downloadAtual; a miss resets the charge
 * through errouHack. The skill is ready after 10, 5 or 2 uploads in the top, mid or bot lane.
 * Clicking it in battle fires shots through instanciaAtaques and resets the charge. FixedUpdate
 * refreshes the texts, the bar and the ready sprites.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class skill : MonoBehaviour {
	/// <summary>
	/// Must be exactly "top", "mid" or "bot"; every limit and timing branches on it, and any other
	/// value matches no branch.
	/// </summary>
	public string lane;

	public int poderSkillInicial;
	/// <summary>
	/// Grows with each attack upload and sets the shot count on use; it goes back to
	/// poderSkillInicial on enable, on error and after firing.
	/// </summary>
	public int poderSkillAtual;
	/// <summary>
	/// Random.Range with int bounds excludes the maximum, so (0, 2) gives 0 or 1.
	/// </summary>
	public int bitAtual;

	public GameObject tiroPrefab;

	public Text poderText;
	public Text energiaText;
	public Text bitAtualText;

	public string tipo;

	/// <summary>
	/// Counts the uploads in the current charge; the completing upload moves it one past the lane
	/// limit, and atualiza clamps it at 3, 8 or 11.
	/// </summary>
	[Range(0, 5)]
	private int quantidadeDeUploads;

	[Range(0.0f, 1.0f)]
	public float downloadAtual;

	public Image barraDownload;

    public GameObject errorUpload;

    public Image quantidadeUploadsImage;

    public GameObject spriteReady;
    public GameObject spriteReady2;

    /// <summary>
    /// Restores base power each time the object is re-enabled, not only on the first start.
    /// </summary>
    private void OnEnable()
    {
        poderSkillAtual = poderSkillInicial;
    }
		
	// Use this for initialization
	void Start () {
		
		bitAtualText.color = new Color (0f, 1.0f, 0.3f, 1.0f);
		bitAtualText.GetComponent<Outline> ().effectColor = new Color (0f, 0.3f, 1.0f, 1.0f);

		downloadAtual = 0.0f;

        bitAtual = Random.Range(0, 2);

        poderSkillAtual = poderSkillInicial;
        quantidadeUploadsImage.rectTransform.sizeDelta = new Vector2 (0f, 0f);
    }

    void FixedUpdate() {
		atualiza ();
		renderImagemDisks ();
		hackerSkillTiros ();

		// No uploads empties the bar; a full charge for the lane pins the bar at 1.
		if (quantidadeDeUploads == 0) {
			downloadAtual = 0f;
			barraDownload.fillAmount = 0f;
		}

        if (quantidadeDeUploads >= 5 && lane.Equals("mid"))
        {
            barraDownload.fillAmount = 1f;
        }

        if (quantidadeDeUploads >= 10 && lane.Equals("top"))
        {
            barraDownload.fillAmount = 1f;
        }

        if (quantidadeDeUploads >= 2 && lane.Equals("bot")) {
			barraDownload.fillAmount = 1f;
		}
	}

	/// <summary>
	/// Starts that many attack uploads at once (5 top, 3 mid, 2 bot), with no bit check and no
	/// limit check.
	/// </summary>
	public void uploadTotal() {
		if (lane.Equals("top")) {
			StartCoroutine ("aumentaDownloadAtaque");
			StartCoroutine ("aumentaDownloadAtaque");
			StartCoroutine ("aumentaDownloadAtaque");
			StartCoroutine ("aumentaDownloadAtaque");
			StartCoroutine ("aumentaDownloadAtaque");
		}
		if (lane.Equals ("mid")) {
			StartCoroutine ("aumentaDownloadAtaque");
			StartCoroutine ("aumentaDownloadAtaque");
			StartCoroutine ("aumentaDownloadAtaque");
		}
		if (lane.Equals ("bot")) {
			StartCoroutine ("aumentaDownloadAtaque");
			StartCoroutine ("aumentaDownloadAtaque");
		}
	}

	public void uploadReduz() {
        errouHack();
	}

	/// <summary>
	/// The same pattern holds for all six tap methods. A tap is accepted only in its own lane, only
	/// when bitAtual matches, and only below the limit (10, 5 or 2); a new bit is then drawn. Any
	/// other tap in that lane calls errouHack. Tapping 1 starts an attack upload, which also raises
	/// power; tapping 0 starts an energy upload.
	/// </summary>
	public void uploadTop1() {
		if (lane.Equals ("top")) {
			if (bitAtual == 1 && quantidadeDeUploads < 10) {
				Debug.Log ("skill top Upload 1");
				StartCoroutine ("aumentaDownloadAtaque");
				bitAtual = Random.Range (0, 2);
			} else {
				errouHack ();
			}
		}
	}

	public void uploadTop0() {
		if (lane.Equals ("top")) {
			if (bitAtual == 0 && quantidadeDeUploads < 10) {
				Debug.Log ("skill top Upload 0");
				StartCoroutine ("aumentaDownloadEnergia");
				bitAtual = Random.Range (0, 2);
			} else {
				errouHack ();
			}
		}
	}

	public void uploadMid0() {
		if (lane.Equals ("mid")) {
			if (bitAtual == 0 && quantidadeDeUploads < 5) {
				Debug.Log ("skill mid Upload 0");
				StartCoroutine ("aumentaDownloadEnergia");
				bitAtual = Random.Range (0, 2);
			} else {
				errouHack ();
			}
		}
	}

	public void uploadMid1() {
		if (lane.Equals ("mid")) {
			if (bitAtual == 1 && quantidadeDeUploads < 5) {
				Debug.Log ("skill mid Upload 1");
				StartCoroutine ("aumentaDownloadAtaque");
				bitAtual = Random.Range (0, 2);
			} else {
				errouHack ();
			}
		}
	}

	public void uploadBot0() {
		if (lane.Equals ("bot")) {
			if (bitAtual == 0 && quantidadeDeUploads < 2) {
				Debug.Log ("skill bot Upload 0");
				StartCoroutine ("aumentaDownloadEnergia");
				bitAtual = Random.Range (0, 2);
			} else {
				errouHack ();
			}
		}
	}

	public void uploadBot1() {
		if (lane.Equals ("bot")) {
			if (bitAtual == 1 && quantidadeDeUploads < 2) {
				Debug.Log ("skill bot Upload 1");
				StartCoroutine ("aumentaDownloadAtaque");
				bitAtual = Random.Range (0, 2);
			} else {
				errouHack ();
			}
		}
	}

	/// <summary>
	/// A wrong tap drops the whole charge (new bit, base power, empty download, zero uploads) and
	/// spawns the error prefab.
	/// </summary>
	private void errouHack() {
		bitAtual = Random.Range (0, 2);
		poderSkillAtual = poderSkillInicial;
		downloadAtual = 0f;
		quantidadeDeUploads = 0;
        Instantiate(errorUpload);
	}

	void OnMouseDown() {
		usaSkill ();
	}

	/// <summary>
	/// Does nothing outside battle. A lane fires once its count passes limit minus one (bot &gt;1,
	/// mid &gt;4, top &gt;9), then resets the charge.
	/// </summary>
	private void usaSkill() {
		if (!main.mainScript.entrouBatalha)
		{
			return;
		}

		if (lane.Equals ("bot") && quantidadeDeUploads > 1) {
			StartCoroutine ("instanciaAtaques", poderSkillAtual);
			poderSkillAtual = poderSkillInicial;
			downloadAtual = 0f;
			quantidadeDeUploads = 0;
		}

		if (lane.Equals ("mid") && quantidadeDeUploads > 4) {
			StartCoroutine ("instanciaAtaques", poderSkillAtual);
			poderSkillAtual = poderSkillInicial;
			downloadAtual = 0f;
			quantidadeDeUploads = 0;
		}

		if (lane.Equals ("top") && quantidadeDeUploads > 9) {
			StartCoroutine ("instanciaAtaques", poderSkillAtual);
			poderSkillAtual = poderSkillInicial;
			downloadAtual = 0f;
			quantidadeDeUploads = 0;
		}
	}

	private void adicionaAtributo() {
	}

	private void renderImagemDisks() {

	}

	/// <summary>
	/// Fires one shot at once, then one more every 0.25 s for each full 100 of poder. For example,
	/// 250 goes 250→150→50, which gives three shots.
	/// </summary>
	IEnumerator instanciaAtaques(int poder){
		
		int quantidade = poder;

		Instantiate (tiroPrefab, new Vector3 (0f, Random.Range(-0.5f, 0f), 0f), Quaternion.identity);

		while (quantidade >= 100) {
			yield return new WaitForSeconds (0.25f);
			quantidade = quantidade - 100;
			Instantiate (tiroPrefab, new Vector3 (0f, Random.Range(-0.5f, 0f), 0f), Quaternion.identity);
		}
	}

	/// <summary>
	/// Runs every physics step. When main's skillFoiAtivada is set, the bot lane fires 200 +
	/// level×10 (level 5 gives 250, three shots) and clears the flag.
	/// </summary>
	public void hackerSkillTiros(){
		if (lane.Equals ("bot") && main.mainScript.skillFoiAtivada) {
			StartCoroutine ("instanciaAtaques", 200 + (main.pet.GetComponent<pet>().level*10));
			main.mainScript.skillFoiAtivada = false;
		}
	}

	/// <summary>
	/// At the lane limit, the tap prompt is blanked and both ready sprites turn on; below it, they
	/// turn off.
	/// </summary>
	private void verificaSeTaReady(){

		if (lane.Equals ("bot")) {

			if (quantidadeDeUploads >= 2) {
				
				bitAtualText.text = string.Empty;

				spriteReady.GetComponent<SpriteRenderer> ().enabled = true;
				spriteReady2.GetComponent<SpriteRenderer> ().enabled = true;
			} else {
				spriteReady.GetComponent<SpriteRenderer> ().enabled = false;
				spriteReady2.GetComponent<SpriteRenderer> ().enabled = false;
			}
		}

		if (lane.Equals ("mid")) {

			if (quantidadeDeUploads >= 5) {

				bitAtualText.text = string.Empty;

				spriteReady.GetComponent<SpriteRenderer> ().enabled = true;
				spriteReady2.GetComponent<SpriteRenderer> ().enabled = true;
			} else {
				spriteReady.GetComponent<SpriteRenderer> ().enabled = false;
				spriteReady2.GetComponent<SpriteRenderer> ().enabled = false;
			}
		}

		if (lane.Equals ("top")) {

			if (quantidadeDeUploads >= 10) {

				bitAtualText.text = string.Empty;

				spriteReady.GetComponent<SpriteRenderer> ().enabled = true;
				spriteReady2.GetComponent<SpriteRenderer> ().enabled = true;
			} else {
				spriteReady.GetComponent<SpriteRenderer> ().enabled = false;
				spriteReady2.GetComponent<SpriteRenderer> ().enabled = false;
			}
		}
	}

	private void atualiza() {
		if (barraDownload.fillAmount < 1f && quantidadeDeUploads >= 2 && lane.Equals ("bot")) {
			barraDownload.fillAmount = 1f;
		}

		if (barraDownload.fillAmount < 1f && quantidadeDeUploads >= 5 && lane.Equals ("mid")) {
			barraDownload.fillAmount = 1f;
		}

		if (barraDownload.fillAmount < 1f && quantidadeDeUploads >= 10 && lane.Equals ("top")) {
			barraDownload.fillAmount = 1f;
		}

		if (quantidadeDeUploads == 0) {
			barraDownload.fillAmount = 0f;
		}

		barraDownload.fillAmount = downloadAtual;

		// Power is shown in hundreds after adding 100 and dividing as integers: 250 shows 3, and
		// 99 shows 1.
		poderText.text = ((poderSkillAtual + 100) / 100).ToString();
		bitAtualText.text = "Tap " + bitAtual;
		// Runs after the prompt text is set, so the ready check can blank it.
		verificaSeTaReady ();

		// Clamps any overshoot back to one past the limit: bot to 3, mid to 8, top to 11.
		if (lane.Equals ("bot") && quantidadeDeUploads >= 4) {
			quantidadeDeUploads = 3;
		}

		if (lane.Equals ("mid") && quantidadeDeUploads >= 9) {
			quantidadeDeUploads = 8;
		}

		if (lane.Equals ("top") && quantidadeDeUploads >= 12) {
			quantidadeDeUploads = 11;
		}
	}

	private void aumentaPoder() {
	}


	/// <summary>
	/// Counts the upload first and adds velocidade×3+1 to power (velocidade 4 adds 13). It then
	/// adds 0.02 every 0.02 s for 5, 10 or 25 steps (top, mid, bot). That makes 0.1, 0.2 or 0.5 per
	/// upload, so 10, 5 or 2 uploads reach 1.0.
	/// </summary>
	IEnumerator aumentaDownloadAtaque(){
		int quant = 10;

		if (lane.Equals ("top")) {
			quant = 5;
		}

		if (lane.Equals ("mid")) {
			quant = 10;
		}

		if (lane.Equals ("bot")) {
			quant = 25;
		}

		quantidadeDeUploads++;

		poderSkillAtual = poderSkillAtual + (((main.pet.gameObject.GetComponent<pet> ().velocidade) * 3) + 1);
		while (quant > 0) {
			downloadAtual = downloadAtual + 0.02f;
			yield return new WaitForSeconds (0.02f);
			quant--;
		}

		// Only the upload that lands exactly on the limit sets barraEvoUI.completouUpload; it then
		// moves the count one past the limit, so the equality stops matching.
		if (quantidadeDeUploads == 10 && lane.Equals("top"))
        {
            barraEvoUI.completouUpload = true;
            quantidadeDeUploads += 1;
		}

		if (quantidadeDeUploads == 5 && lane.Equals("mid"))
        {
            barraEvoUI.completouUpload = true;
            quantidadeDeUploads += 1;
		}

		if (quantidadeDeUploads == 2 && lane.Equals("bot"))
        {
            barraEvoUI.completouUpload = true;
            quantidadeDeUploads += 1;
		}
			
	}

	private void reduzDownloadAtaque(){
        errouHack();
	}

	/// <summary>
	/// Same timing, counting and completion steps as aumentaDownloadAtaque, but power is left
	/// unchanged.
	/// </summary>
	IEnumerator aumentaDownloadEnergia(){
		int quant = 10;

		if (lane.Equals ("top")) {
			quant = 5;
		}

		if (lane.Equals ("mid")) {
			quant = 10;
		}

		if (lane.Equals ("bot")) {
			quant = 25;
		}

		quantidadeDeUploads++;
		while (quant > 0) {
			downloadAtual = downloadAtual + 0.02f;
			yield return new WaitForSeconds (0.02f);
			quant--;
		}

		if (quantidadeDeUploads == 10 && lane.Equals("top"))
        {
            barraEvoUI.completouUpload = true;
            quantidadeDeUploads += 1;
		}

		if (quantidadeDeUploads == 5 && lane.Equals("mid"))
        {
            barraEvoUI.completouUpload = true;
            quantidadeDeUploads += 1;
		}

		if (quantidadeDeUploads == 2 && lane.Equals("bot"))
        {
            barraEvoUI.completouUpload = true;
            quantidadeDeUploads += 1;
		}

	}
}
