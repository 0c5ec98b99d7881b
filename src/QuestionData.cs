/*
 * Serializable quiz data: each entry holds a level number, question text, images and answer, and a
 * ScriptableObject asset stores an array of entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


[Serializable]
public class QuestionData
{
	//关卡
    public int level ;
    //问题
    public string question;
    //图片
    public List<Sprite> sprites;
    //答案
    public string answer;

}

[Serializable]
public class QuestionGrounp : ScriptableObject
{
    [SerializeField]
    public QuestionData[] questionDatas;
}
