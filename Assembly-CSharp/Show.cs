/*
 * Pauses the game while this object is enabled and resumes when it is disabled. A pointer entering
 * the object hides show, resumes time and, five seconds of game time later, activates here.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Show : MonoBehaviour,  IPointerClickHandler, IPointerDownHandler, IPointerEnterHandler,IPointerExitHandler, IPointerUpHandler {
    public GameObject show;
    public GameObject here;

    public void OnPointerUp(PointerEventData eventData)
    {
    }

    public void OnPointerExit(PointerEventData eventData)
    {
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        show.SetActive(false);
        Time.timeScale = 1;
        // The delay counts only while timeScale stays above 0. Each new pointer entry schedules
        // another call.
        Invoke("MoveToHere", 5);
        
    }

    public void OnPointerDown(PointerEventData eventData)
    {
    }



    public void OnPointerClick(PointerEventData eventData)
    {
    }



    // Use this for initialization
    void Start()
    {
    }



    void MoveToHere()
    {
        here.SetActive(true);
    }
    void OnEnable()
    {
        Time.timeScale = 0;
    }
    void OnDisable()
    {
        Time.timeScale = 1;
    }


}
