// Stand-in for the platform's in-app store that sells the coin packs. No store or payment is
// reached: every purchase answers not paid. Offline, a request gets no answer.
using System;
using UnityEngine;

namespace Store
{
    public enum StoreAnswer
    {
        NotPaid,
        Paid,
        NoAnswer,
    }

    public static class AppStore
    {
        /// <summary>Not paid; only a test's own call may set another answer.</summary>
        public static StoreAnswer Answer = StoreAnswer.NotPaid;

        public static void Buy(string product, Action paid, Action notPaid)
        {
            if (Application.internetReachability == NetworkReachability.NotReachable || Answer == StoreAnswer.NoAnswer)
            {
                Player.Print($"[store] {product}: no answer");
                return;
            }
            Player.Print($"[store] {product}: {(Answer == StoreAnswer.Paid ? "paid" : "not paid")}");
            (Answer == StoreAnswer.Paid ? paid : notPaid)();
        }
    }
}
