using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Audio;

//音量を変更するクラス
public enum SoundType
{
    MasterVol,
    BGMVol,
    SEVol,
}
public class VolChanger : MonoBehaviour
{
    //オーディオミキサー
    [SerializeField] AudioMixer audioMixer;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    //オーディオミキサーにアクセスして音量を変更するメソッド


    /// <summary>
    /// マスター音量調整用
    /// </summary>
    /// <param name="volume">調整する音量</param>
    public void SetMasterVol(float volume)
    {
        // 変更値を-80～0の範囲内に制限する
        // ミュート時は-80をセットする
        volume = ConvertVolume2dB(volume);
        // The exposed parameter names on the mixer must match the SoundType names exactly.
        audioMixer.SetFloat(SoundType.MasterVol.ToString(), volume);//ここの処理ではvolumeがスライダーの値,SoundType.MasterVolはどのaudiomixerの値を変えるか    
    }

    /// <summary>
    /// BGM音量調整用
    /// </summary>
    /// <param name="volume">調整する音量</param>
    public void SetBGMVol(float volume)
    {
        // 変更値を-80～0の範囲内に制限する
        // ミュート時は-80をセットする
        volume = ConvertVolume2dB(volume);
        audioMixer.SetFloat(SoundType.BGMVol.ToString(), volume);
    }

    /// <summary>
    /// SE音量調整用
    /// </summary>
    /// <param name="volume">調整する音量</param>
    public void SetSEVol(float volume)
    {
        // 変更値を-80～0の範囲内に制限する
        // ミュート時は-80をセットする
        volume = ConvertVolume2dB(volume);
        audioMixer.SetFloat(SoundType.SEVol.ToString(), volume);
    }

    private float ConvertVolume2dB(float volume)
    {
        // Slider values from 0 to 1 become decibels: 0.5 gives about -6 dB, 1 gives 0 dB, and 0 is
        // floored at 0.0001, which gives -80 dB.
        return Mathf.Clamp(20.0f * Mathf.Log10(Mathf.Clamp(volume, 0.0001f, 1.0f)), -80.0f, 0.0f);
    }


}
