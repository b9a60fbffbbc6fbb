/*
 * Logs the private _repeatCount each time onFinished is called. The TweenColor argument is not
 * read.
 */
using UnityEngine;

public class UIActionOnFinished : MonoBehaviour
{
    private int _repeatCount;
    
    public void onFinished(TweenColor tweenColor)
    {
        Debug.Log("ON FINISHED = " + _repeatCount);
    }
}
