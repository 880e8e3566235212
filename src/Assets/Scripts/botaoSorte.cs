/*
 * Status button for the pet's sorte. Each physics step shows the value and toggles the max icon. A
 * click spends 1 qi to add 1 sorte. If there is no pet, no qi, or sorte is already above level,
 * the click spawns the luck tutorial instead.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class botaoSorte : MonoBehaviour
{
    public Text quantidadeStatusText;
    public GameObject maxIcon;

    // Start is called before the first frame update
    void Start()
    {
        
        
    }

    void FixedUpdate()
    {
        if(main.pet != null)
           quantidadeStatusText.text = main.pet.gameObject.GetComponent<pet>().sorte.ToString();

        estaNoMaximo();
    }

    void OnMouseDown() 
    {
        //se tiver qi disponivel e nao o limite do status
        if(main.pet != null && main.pet.gameObject.GetComponent<pet>().qi >= 1 && podeUpar())
        {
            main.pet.gameObject.GetComponent<pet>().sorte += 1;
            main.pet.gameObject.GetComponent<pet>().qi -= 1;
        }
        else
        {
            Instantiate(main.mainScript.luckyTutorial);
        }
    }

     void estaNoMaximo()
    {
        // For example, at level 3 the icon appears once sorte reaches 4, and from then on clicks
        // show the tutorial.
        if(main.pet != null && main.pet.GetComponent<pet>().sorte > main.pet.GetComponent<pet>().level)
        {
            maxIcon.gameObject.SetActive(true);
        }
        else
        {
            maxIcon.gameObject.SetActive(false);
        }
    }

    //retorna se o pet já atingiu o limite
    bool podeUpar()
    {
        // This is the same test as estaNoMaximo, so the icon and the click limit agree. It returns
        // true when there is no pet, which OnMouseDown already excludes.
        if(main.pet != null && main.pet.GetComponent<pet>().sorte > main.pet.GetComponent<pet>().level)
        {
            return false;
        }

        return true;
    }

 
    

  
}
