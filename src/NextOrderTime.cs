/*
 * Counts down once per second on a text label until the next order is due. Near the end it starts
 * the clock animation with a tick sound, and at zero it unlocks the first flagged order slot on
 * GameManager or calls timeOver. RestartTime stops the running countdown before starting another,
 * so only one coroutine writes the label.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class NextOrderTime : MonoBehaviour {

    /// <summary>
    /// Seconds still to show; the coroutine reads and decrements this field, not its parameter, so
    /// timerForNextOrder sets it before starting.
    /// </summary>
    public int timer = ConstantScript.k_Time_For_Next_Order;
    public GameObject clock;
    public GameManager gameManager;
    public Coroutine timeCoroutine;

    Animation timeCountDownAnim;
    public AudioSource timerSoundSource;
    public AudioClip timerAudioClip;
    public AudioClip timerEndSoundClip;
    public bool isSoundOn = true;

    string clipAnim;

    // Use this for initialization
    void Start () {
        int tempIsSoundOn = PlayerPrefs.GetInt(ConstantScript.k_Sound_Setting, 1);
        if (tempIsSoundOn == 1)
        {
            isSoundOn = true;
        }
        else
        {
            isSoundOn = false;
        }
        timerForNextOrder(timer);

        timeCountDownAnim = clock.GetComponent<Animation>();

        clipAnim = timeCountDownAnim["Clock animation"].name;
    }

    public void timerForNextOrder(int time)
    {
        timer = time;
        timeCoroutine = StartCoroutine(timeRunningForNextOrder(timer));
    }

    public void RestartTime(int time)
    {
        StopCoroutine(timeCoroutine);
        timerForNextOrder(time);
    }
    
    IEnumerator timeRunningForNextOrder(int nextOrderTimer)
    {
        while (true)
        {
            transform.GetChild(0).GetComponent<Text>().text = timer.ToString();
            // The label shows the value before the decrement, so from 10 it shows 10 down to 1 and
            // then the zero branch shows 0. The test below is true only when timer has just become
            // 3, so it fires once per countdown, while 4 is on the label.
            timer--;

            if(timer < 4 && timer > 2)
            {
                timeCountDownAnim.Play(clipAnim);

                if (isSoundOn)
                {
                    timerSoundSource.PlayOneShot(timerAudioClip, 1f);
                }
            }

            if (timer == 0)
            {
                clock.transform.GetChild(0).transform.Rotate(0f, 0f, 0f);
                timeCountDownAnim.Stop(clipAnim);

                transform.GetChild(0).GetComponent<Text>().text = timer.ToString();

                if (isSoundOn)
                {
                    timerSoundSource.PlayOneShot(timerEndSoundClip, 1f);
                }

                // Only the first set flag is acted on, in the order second, third, fourth; with
                // none set, timeOver is called.
                if (gameManager.unlockOrder2)
                {
                    gameManager.unLockSecondOrder();

                }else if (gameManager.unlockOrder3)
                {
                    gameManager.unLockThirdOrder();
                }
                else if (gameManager.unlockOrder4)
                {
                    gameManager.unLockForthOrder();
                }
                else
                {
                    gameManager.timeOver();
                }

                // The break ends the coroutine, so counting resumes only when timerForNextOrder is
                // called again.
                break;
            }

            yield return new WaitForSeconds(1f);
        }
    }

    // Update is called once per frame
    void Update () {
	
	}
}
