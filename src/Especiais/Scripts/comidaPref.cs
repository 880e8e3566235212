/*
 * Makes a food item that lands on the pet and feeds it. Start puts the item at a random x. A
 * trigger hit from an object tagged "pet" plays a sound and, while the pet's fome is below 100,
 * spawns a hunger popup and adds humor. It then applies effects that depend on qualComida. When
 * qualComida matches the pet's current comida, it adds an extra joy popup and humor. The item
 * destroys itself after a pet hit.
 */
using UnityEngine;

public class comidaPref : MonoBehaviour {


	public GameObject comidaUpPref;
	public int quantidadeFome;
	public string qualComida;
	private GameObject clone;
	private Vector3 pos;
	public GameObject adicionaAlegriaPref;
	public static string ultimaComida;
	public static int streak;

	void Start () {
		// Only x is changed; y and z keep the prefab's placed position. The float Random.Range can
		// return any value from -1 to 5.5 inclusive.
		pos = gameObject.transform.position;
		pos.x = Random.Range (-1f, 5.5f);
		gameObject.transform.position = pos;
	}


	void Update () {

	}
	void OnTriggerEnter2D(Collider2D alvo)
	{
		// Hits from any other collider are ignored and the item stays alive, because Destroy runs
		// only inside this branch.
		if(alvo.gameObject.tag == "pet"){
			print ("eintrou colider");

			Instantiate(main.mainScript.somComidaPref);
			if(main.pet.GetComponent<pet>().fome < 100){

			clone = Instantiate(comidaUpPref);
			// The integer Random.Range excludes its upper bound, so the bonus is 1 to 5. For
			// example, quantidadeFome 10 gives 11 to 15.
			clone.gameObject.GetComponent<adicionaFome>().quantidadeFome = quantidadeFome + Random.Range(1,6);

			main.pet.GetComponent<pet>().humor += Random.Range(1,5);
			}

			// These item-kind checks are separate ifs, not else-ifs, and they run whatever the
			// pet's fome is.
			if(qualComida == "diamante")
			{
				main.pet.GetComponent<pet>().humor += Random.Range(5,20);
				clone = Instantiate(adicionaAlegriaPref);
				clone.gameObject.GetComponent<adicionaAlegria>().quantidadeAlegria = Random.Range(10,15);
			}
			if(qualComida == "livro")
			{
				main.pet.GetComponent<pet>().humor += Random.Range(5,20);
				clone = Instantiate(adicionaAlegriaPref);
				clone.gameObject.GetComponent<adicionaAlegria>().quantidadeAlegria = Random.Range(1,10);
				// disciplina gets a fixed 20 on top of the random humor.
				main.pet.GetComponent<pet>().disciplina += 20;
			}
			if(qualComida == "cura")
			{
				main.pet.GetComponent<pet>().saude += Random.Range(5,10);
			}
			// The favourite-food bonus needs the pet's comida, which comidaPreferida writes, to
			// equal this item's qualComida. The four blocks below repeat the same pattern for
			// carne, frango, macarrao and maca.
			if(main.pet != null)
			if(main.pet.GetComponent<pet>().comida == "carne" && qualComida == "carne")
			{
				if(main.pet != null)
				if(main.pet.GetComponent<pet>().fome < 100){
					clone = Instantiate(adicionaAlegriaPref);
					clone.gameObject.GetComponent<adicionaAlegria>().quantidadeAlegria = Random.Range(20,40);
				}
				if(main.pet != null)
				if(main.pet.GetComponent<pet>().fome < 100){
					main.pet.GetComponent<pet>().humor += Random.Range(5,20);

					// In the scene named "tutorialComidas", a favourite food adds a fixed 50 on
					// top of the random 5 to 19. For example, 7 + 50 gives 57 humor.
					if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "tutorialComidas"){
					main.pet.GetComponent<pet>().humor += 50;
					}
				}
			}
			if(main.pet != null)
				if(main.pet.GetComponent<pet>().comida == "frango" && qualComida == "frango")
			{
				if(main.pet != null)
				if(main.pet.GetComponent<pet>().fome < 100)
				{
					clone = Instantiate(adicionaAlegriaPref);
					clone.gameObject.GetComponent<adicionaAlegria>().quantidadeAlegria = Random.Range(20,40);
				}
				if(main.pet != null)
				if(main.pet.GetComponent<pet>().fome < 100){
					main.pet.GetComponent<pet>().humor += Random.Range(5,20);

					if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "tutorialComidas"){
						main.pet.GetComponent<pet>().humor += 50;
					}
				}	
			}
			if(main.pet != null)
				if(main.pet.GetComponent<pet>().comida == "macarrao" && qualComida == "macarrao")
			{
				if(main.pet != null)
				if(main.pet.GetComponent<pet>().fome < 100)
				{
					clone = Instantiate(adicionaAlegriaPref);
					clone.gameObject.GetComponent<adicionaAlegria>().quantidadeAlegria = Random.Range(20,40);
				}
				if(main.pet != null)
				if(main.pet.GetComponent<pet>().fome < 100){
					main.pet.GetComponent<pet>().humor += Random.Range(5,20);

					if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "tutorialComidas"){
						main.pet.GetComponent<pet>().humor += 50;
					}
				}
			}
			if(main.pet != null)
				if(main.pet.GetComponent<pet>().comida == "maca" && qualComida == "maca")
			{
				if(main.pet != null)
				if(main.pet.GetComponent<pet>().fome < 100)
				{
					clone = Instantiate(adicionaAlegriaPref);
					clone.gameObject.GetComponent<adicionaAlegria>().quantidadeAlegria = Random.Range(20,40);
				}
				if(main.pet != null)
				if(main.pet.GetComponent<pet>().fome < 100){
					main.pet.GetComponent<pet>().humor += Random.Range(5,20);

					if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "tutorialComidas"){
						main.pet.GetComponent<pet>().humor += 50;
					}
				}	
			}
			// Runs only for pet hits, after every effect has been applied.
			Destroy(gameObject);
		}
		
		
	}

}
