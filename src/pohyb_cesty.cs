/*
 * At start, places count copies of the prekazka prefab in a row along x, spaced by distance from
 * offset; nothing happens after that.
 */
using UnityEngine;

public class pohyb_cesty : MonoBehaviour
{

    public GameObject prekazka;

    public float distance = 10;
    public float offset = 10;
    public int count = 50;

    void Start()
    {
        for (int i = 0; i < count; i++)
        {
            Vector2 p = new Vector2();
            // With the defaults, copies land at x 10, 20, and so on up to 10+49*10 = 500, all at y
            // 0.
            p.x = offset + i * distance;
            GeneratePrekazka(p);
        }
    }

    void GeneratePrekazka(Vector2 p)
    {
        Instantiate(prekazka, p, Quaternion.identity);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
