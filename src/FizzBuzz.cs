using UnityEngine;

public class FizzBuzz : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    //----------------------------------
    static void Main(string[] args) {
        // At 24 damage per hit from 100 HP it prints 76, 52, 28, 4, then 0 and stops on the fifth
        // hit.
        int hp = 100;
        int attack = 24;
        for (int i = 0; i < 10; i++) {
            hp -= attack;
            // Clamps at zero so the death check below can test for equality.
            if (hp < 0) {
                hp = 0;
            }
            System.Console.WriteLine("hpは{0}です", hp);
            if (hp == 0) {
                System.Console.WriteLine("あ～あ死んじゃった");

                break;

            }
        }
    }
}
