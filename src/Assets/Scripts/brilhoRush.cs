/*
 * Every 0.05 seconds, tints the sprite with a random entry from cores[0] to cores[3], since the
 * integer upper bound of Random.Range is exclusive.
 */
using UnityEngine;

public class brilhoRush : MonoBehaviour
{
    public Color []cores;

    SpriteRenderer meuSprite;
    void Start()
    {
        meuSprite = gameObject.GetComponent<SpriteRenderer>();
        InvokeRepeating("chamaCor", 0, 0.05f);
    }

    void chamaCor()
    {
        meuSprite.color = cores[Random.Range(0, 4)];
    }
}
