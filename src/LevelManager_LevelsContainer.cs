/*
 * Holds the level groups, each a named list of scene entries, that the level pages read to build
 * their buttons. The object survives scene loads, and a later copy destroys itself in Awake.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class LevelManager_LevelsContainer : MonoBehaviour 
{
    public UnityEngine.Object LoadingScene;
    public string LoadingScenestring;
    private int GroupNum;

    [System.Serializable]
    public class Object_ 
    {
        public string NameScene = "newScene";
        public UnityEngine.Object Scene;
        public string SceneLoadString;
        public string ScenePath;
        public string Argument;
        public bool UnLocked;
    }

    [System.Serializable]
    public class GroupsClass
    {
        public string GroupName;
        public List<Object_> SceneObject_ = new List<Object_>();
    }


    /// <summary>
    /// Capacity of 1 only; the list starts empty.
    /// </summary>
    public List<GroupsClass> Groups = new List<GroupsClass>(1);
    
    #region NOT USED
    private void AddNew()
    {
        Groups.Add(new GroupsClass());
    }
    private void Remove(int index)
    {
        Groups.RemoveAt(index);
    }
    #endregion NOT USED



    public int integ;
    public List<string> LevelManager_to_BuildSetings = new List<string>();
    public List<string> PBuild_LevelManagerOK = new List<string>();
    public List<string> PBuild_to_LevelManager = new List<string>();

    void Awake()
    {
        DontDestroy();
    }

    void DontDestroy()
    {
        // When a scene with its own container loads, that new copy finds two instances and
        // destroys its own object, which keeps the one already carried over.
        DontDestroyOnLoad(this);
        if (FindObjectsOfType(GetType()).Length > 1)
        {
            Destroy(gameObject);
        }
    }
}
