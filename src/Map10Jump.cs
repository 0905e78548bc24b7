/*
 * Spins a pickup in place until the player touches it. It then plays a sound, bounces and shrinks
 * the pickup away, records the jump switch and sets the player's jump count to two.
 */
using UnityEngine;
using DG.Tweening;
public class Map10Jump : MonoBehaviour
{
    ShowingText showingText;

    [SerializeField] private float rotSpeed1;
    [SerializeField] private float posY;
    [SerializeField] private float time1;
    [SerializeField] private float time2;

    private bool isMoving;

    [SerializeField] private AudioClip audioClip;
    private AudioSource audioSource;
    Tween idolTween;


    // Start is called before the first frame update
    void Start()
    {
        if (SwitchRecorder.switchDictRecorded[SwitchEnum.Jump] == true)
        {
            gameObject.SetActive(false);
        }
        showingText = GetComponent<ShowingText>();
        audioSource = GetComponent<AudioSource>();
        // Endless idle spin of one full turn about Y every rotSpeed1 seconds, kept in idolTween so
        // that a touch can kill it.
        idolTween = transform.DORotate(new Vector3(0, 360, 0), rotSpeed1, RotateMode.FastBeyond360).SetLoops(-1);

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player" && isMoving == false)
        {
            idolTween.Kill();
            audioSource.PlayOneShot(audioClip);
            // With time1 = 0.5 and time2 = 1, the pickup rises posY in 0.5 s and falls back over 1
            // s while scaling to zero. It spins five turns across the whole 1.5 s and is then
            // destroyed.
            DOTween.Sequence()
                .Append(transform.DOMoveY(posY, time1).SetRelative())
                .Append(transform.DOMoveY(-posY, time2).SetRelative())
                .Insert(time1, transform.DOScale(new Vector3(0,0,0), time2))
                .Insert(0.0f, transform.DORotate(new Vector3(0, 360 * 5, 0), time1 + time2, RotateMode.FastBeyond360))
                .OnComplete(() => Destroy(gameObject));
            // Stops a second touch from starting the sequence again.
            isMoving = true;
            SwitchRecorder.switchDictNow[SwitchEnum.Jump] = true;
            GameObject.Find("Playerver4").GetComponent<PlayerMoveNew>().jumpFrequency = 2;
            showingText.AppearText("2段ジャンプが\nできるようになった");
        }
    }
}
