// Stand-in for TextMeshPro's UI text: the text, its colour and how many characters show.
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
        public int maxVisibleCharacters = 99999;
    }
}
