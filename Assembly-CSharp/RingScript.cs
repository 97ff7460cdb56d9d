/*
 * Runs the ring's active skill. A click spends one stored "Ring", sets GlobalScript.ringAffect and
 * calls SetAlpha on the hero and the chicken; a coroutine undoes all of this 30 seconds later.
 * PlayerPrefs "RingAffect" holds the in-use flag, so a click during the effect does nothing. Start
 * clears the flag, so a value left at 1 from an earlier run cannot block the skill.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 作用：武器主动技能逻辑
/// 挂载对象：Ring
/// </summary>
public class RingScript : MonoBehaviour
{
    ChickenController chickenCtr;
    HeroController HeroCtr;
    int ringAffect;
    // Use this for initialization
    void Start()
    {
        ringAffect = 0;//开始时ringAffect置0
        PlayerPrefs.SetInt("RingAffect", 0);
        chickenCtr = GameObject.FindGameObjectWithTag("Chicken").GetComponent<ChickenController>();
        HeroCtr = GameObject.FindGameObjectWithTag("Player").GetComponent<HeroController>();
    }

    void OnClick()
    {
        //获取《玄武戒》的个数
        int val = PlayerPrefs.GetInt("Ring");
        //获取ringAffect
        ringAffect = PlayerPrefs.GetInt("RingAffect");
        //当此武器还有并此武器的主动技能时未处于实用状态
        //GlobalScript.ringAffect是主动技能是否执行的标志
        if (val > 0 && ringAffect == 0)
        {
            //此武器个数减1
            val--;
            //更改保持文件的值
            PlayerPrefs.SetInt("Ring", val);
            //设置ringAffect为1，使其不能重复使用
            PlayerPrefs.SetInt("RingAffect", 1);
            GlobalScript.ringAffect = true;
            //主动技能开始时调用
            HeroCtr.SetAlpha();
            chickenCtr.SetAlpha();
            //30秒后（主动技能结束时）调用
            StartCoroutine(ResetRingAffect(30));

        }
    }

    /// <summary>
    /// WaitForSeconds counts scaled time, so the 30 seconds stop while Time.timeScale is 0. For
    /// example, a 10-second pause stretches the effect to 40 real seconds.
    /// </summary>
    IEnumerator ResetRingAffect(float time)
    {
        yield return new WaitForSeconds(time);
        PlayerPrefs.SetInt("RingAffect", 0);
        GlobalScript.ringAffect = false;
        HeroCtr.ResetAlpha();
        chickenCtr.ResetAlpha();
    }
}
