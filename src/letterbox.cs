/*
 * Once in Awake, fits the camera viewport to a 1.6 aspect by shrinking its height or width and
 * centring it, which leaves bars on the other sides.
 */
using UnityEngine;

public class letterbox : MonoBehaviour {

    // Use this for initialization
    
    void Awake () {

        // default aspect
        float defaultAspect = 1.6f;
        // 16:10
        
        float windowAspect = ((float)Screen.width) / ((float)Screen.height);

        // scalewidth enlarge yada küçült

        float scaleWidth = windowAspect / defaultAspect;
        // targetting aspect winaspect/defaspect

        Camera camera = GetComponent<Camera>();

        // Example: 1024x768 gives 1.333 / 1.6 = 0.833, so the view uses 83.3% of the height with y
        // = 0.083.
        if (scaleWidth < 1.0f)
        {
            Rect rect = camera.rect;
            rect.width = 1.0f;
            rect.height = scaleWidth;
            rect.x = 0;
            rect.y = (1 - scaleWidth) / 2.0f;

            camera.rect = rect;
        }

        // if wider
        else
        {
            // Example: 1920x1080 gives 1.778 / 1.6 = 1.111, so the width becomes 0.9 and x = 0.05,
            // leaving side bars.
            float scalheight = 1.0f / scaleWidth;

            Rect rect = camera.rect;
            rect.width = scalheight;
            rect.height = 1.0f;
            rect.x = (1 - scalheight) / 2.0f;
            rect.y = 0;

            camera.rect = rect;
            
        }
    }
}
