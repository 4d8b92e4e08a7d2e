/*
 * Forwards each tile or slot button click to LetterClicked on the object named GameEngine. The
 * lambda reads inbox and id at click time, so ids set after Start still apply.
 */
using UnityEngine;
using UnityEngine.UI;

public class Harf : MonoBehaviour
{
    public int id;
    public Text mys;
    public bool inbox;

    void Start()
    {
        GetComponent<Button>().onClick.AddListener(() => clickonme(inbox, id));
        mys = transform.GetChild(0).gameObject.GetComponent<Text>();
    }

    public void clickonme(bool inb, int i)
    {
        GameObject.Find("GameEngine").GetComponent<GameEngine>().LetterClicked(inb, i);
    }
}
