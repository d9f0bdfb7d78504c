/*
 * Each frame sets the SpriteRenderer sr to the entry of imagemSprite at the static index
 * data.idioma. Because the cases reach index 9, imagemSprite needs ten entries.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class idiomaTextura : MonoBehaviour {
    public Sprite[] imagemSprite;
    public SpriteRenderer sr;

    // Use this for initialization
    public  void Start()
    {
        
    }

    // Update is called once per frame
    public  void Update()
    {
        mudaImagemIdioma();
    }

    public  void mudaImagemIdioma()
    {
        // Any index outside 0 to 9 matches no case and leaves the current sprite in place; nothing
        // here resets an out-of-range value.
        switch (data.idioma)
        {
            case 0: sr.sprite = imagemSprite[0]; break;
            case 1: sr.sprite = imagemSprite[1]; break;
            case 2: sr.sprite = imagemSprite[2]; break;
            case 3: sr.sprite = imagemSprite[3]; break;
            case 4: sr.sprite = imagemSprite[4]; break;
            case 5: sr.sprite = imagemSprite[5]; break;
            case 6: sr.sprite = imagemSprite[6]; break;
            case 7: sr.sprite = imagemSprite[7]; break;
            case 8: sr.sprite = imagemSprite[8]; break;
            case 9: sr.sprite = imagemSprite[9]; break;

        }
    }

}
