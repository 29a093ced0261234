using System;
using UnityEngine;

/// <summary>
/// Saved per section; the answer image area is x, y, width and height in whole units.
/// </summary>
[Serializable]
public class SectionData
{
    //섹션의 키값
    public int sectionId;

    //해당 섹션의 제목
    public string sectionName;

    //문제 (해당 문제칸에 해당 문제가 써짐)
    public string question;

    //해당 섹션의 정답
    public string answer;

    //해당 섹션의 힌트
    public string hint;

    //정답이미지 x
    public int answer_x;

    //정답이미지 y
    public int answer_y;

    //정답이미지 width
    public int answer_w;

    //정답이미지 height
    public int answer_h;

    //정답이 나올 이미지
    public string answer_image;

    //섹션의 힌트가 열렸는지 체크
    public bool isHint;

    //섹션이 열렸는지 확인
    public bool isSectionOpen;

    //섹션을 완벽하게 클리어 했는지 체크 (힌트없이 깼는지)
    public bool isPrefect;
}
