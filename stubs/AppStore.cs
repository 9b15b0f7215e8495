// Stand-in for the app store's billing, not a store: nothing is bought or paid. When the game asks
// for a pack ("Request_coins_buy" set) and no answer stands, it answers through
// "Purchase_Successfull": "failed", unpaid. Only a test's own call of AnswerNextWith can make its
// next answer "success" or "canceled"; no command or setting of the program does.
using UnityEngine;

public class AppStore : MonoBehaviour
{
    string nextAnswer = "failed";

    public void AnswerNextWith(string answer)
    {
        nextAnswer = answer;
    }

    public virtual void Update()
    {
        if (PlayerPrefs.HasKey("Request_coins_buy") && !PlayerPrefs.HasKey("Purchase_Successfull"))
        {
            PlayerPrefs.SetString("Purchase_Successfull", nextAnswer);
            nextAnswer = "failed";
        }
    }
}
