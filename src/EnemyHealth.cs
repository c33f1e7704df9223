using UnityEngine;
using UnityEngine.UI;
public class EnemyHealth : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void showCurrentHealth(float ch, float mh)
    {
        // Fill ratio, e.g. 30 of 120 gives 0.25; mh must be nonzero.
        ch = ch / mh;
        GetComponent<Image>().fillAmount = ch;
    }
}
