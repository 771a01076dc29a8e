using UnityEngine;

public class FieldFromString : MonoBehaviour
{
    public string Field;
    int i;
    public int Test { get; set; }

    public int Word1 = 1;
    public int Word2 = 2;
    public int Word3 = 3;
    public int Word4 = 4;
    public int Word5 = 5;
    public int Word6 = 6;
    public int Word7 = 7;
    public int Word8 = 8;
    public int Word9 = 9;
    public int Word10 = 10;
    public int Word11 = 11;
    public int Word12 = 12;
    public int Word13 = 13;
    public int Word14 = 14;
    public int Word15 = 15;
    public int Word16 = 16;
    public int Word17 = 17;
    public int Word18 = 18;
    public int Word19 = 19;
    public string Word = "Word";
	
    void Start()
    {
        // i starts at 1, so the first frame reads Word1, and it rises by one every frame up to 19.
        i = 1;
        Word = "Word";
    }

	void Update () 
	{
        Field = Word + i.ToString();
        // GetField looks up a public field by name. For example, Word plus 3 reads Word3, which
        // holds 3.
        Test = (int)this.GetType().GetField(Field).GetValue(this);
        Debug.Log(Test);

        i++;
        // Word19 is the last field, so the count starts again from Word1.
        if (i > 19)
        {
            i = 1;
        }
	}
}
