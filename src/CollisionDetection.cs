/*
 * Handles trigger contacts for the parent MBike: once the finish flag is set nothing happens;
 * touching a layer-20 object restarts an uncrashed bike; a layer-21 object ends the race for a
 * non-AI bike only; any other contact above speed 15 marks the bike as crashed.
 */
using UnityEngine;

public class CollisionDetection : MonoBehaviour
{
    MBike Motor;
    oynamaEkranYonetim finishEkranYonetim;
    GameObject genelOyunScript;

    /// <summary>
    /// Single-bit layer masks, tested as mask &amp; (1 &lt;&lt; other layer); for example, layer 20
    /// gives a nonzero result only against layerMaskYolaat.
    /// </summary>
    int layerMaskYolaat = 1 << 20;
    int layerMaskFinish = 1 << 21;

    // Start is called before the first frame update
    void Start()
    {
        Motor = GetComponentInParent<MBike>();
        genelOyunScript = GameObject.Find("genelOyunScript");
        // Needs a scene object named "genelOyunScript" with an oynamaEkranYonetim component, or
        // every later trigger call throws.
        finishEkranYonetim = genelOyunScript.GetComponent<oynamaEkranYonetim>();

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {
        if(finishEkranYonetim.isFinish)
        {
            return;
        }

        // This check runs before the finish check and returns, so a layer-20 contact never counts
        // as a crash.
        if (!Motor.crashed && (layerMaskYolaat & 1 << other.gameObject.layer) != 0)
        {
            Motor.restartBike = true;
            return;
        }

        if ((layerMaskFinish & 1 << other.gameObject.layer) != 0 && !Motor.ai)
        {
            finishEkranYonetim.isFinish = true;
            return;
        }

        if ((layerMaskFinish & 1 << other.gameObject.layer) != 0 && Motor.ai)
        {
            return;
        }

        // The mask test excludes layer 20 again, so only the uncrashed layer-20 case reaches the
        // restart branch above.
        if (Motor.bikeSpeed > 15f && (layerMaskYolaat & 1 << other.gameObject.layer) == 0)
        {
            Motor.crashed = true;
        }
      }
}
