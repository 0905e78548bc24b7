/*
 * Lets other code show or hide five serialized menu objects by MenuObject value, using a
 * dictionary filled in Awake.
 */
using System.Collections.Generic;
using UnityEngine;

public enum MenuObject
{
    resporn,
    menuButton,
    mainMenu,
    timeText,
    titlePanel
}

public class MenuSetting : MonoBehaviour
{

    [SerializeField] GameObject resporn;
    [SerializeField] GameObject menuButton;
    [SerializeField] GameObject mainMenu;
    [SerializeField] GameObject timeText;
    [SerializeField] GameObject titlePanel;

    Dictionary<MenuObject, GameObject> menuObjectDict = new Dictionary<MenuObject, GameObject>();

    /// <summary>
    /// Filling the table in Awake makes it ready before other scripts' Start methods run; Add would
    /// throw if a key were added twice.
    /// </summary>
    void Awake()
    {
        menuObjectDict.Add(MenuObject.resporn, resporn);
        menuObjectDict.Add(MenuObject.menuButton, menuButton);
        menuObjectDict.Add(MenuObject.mainMenu, mainMenu);
        menuObjectDict.Add(MenuObject.timeText, timeText);
        menuObjectDict.Add(MenuObject.titlePanel, titlePanel);

    }

    void Start()
    {
    }


    void Update()
    {
        
    }

    public void SetActiveMenuObject(MenuObject menuObject, bool isToSetActive)
    {
        // Every MenuObject member is registered, so any declared value finds its object.
        menuObjectDict[menuObject].SetActive(isToSetActive);
    }
}
