/*
 * Each frame lifts the object 100 units per second and fades its Text alpha as sure counts down,
 * destroying it at zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class puanyokol : MonoBehaviour
{
    public float sure = 1f;

    void Update()
    {
        sure -= Time.deltaTime;
        transform.localPosition += Vector3.up * Time.deltaTime * 100;
        Text yazi = GetComponent<Text>();
        yazi.color = new Color(yazi.color.r, yazi.color.g, yazi.color.b, sure);
        if (sure <= 0)
        {
            Destroy(gameObject);
        }
    }
}
