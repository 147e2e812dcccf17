// Stand-in for the Giftiz plug-in: no Giftiz service; a completed mission prints.
using UnityEngine;

public class GiftizBinding
{
    public static void missionComplete() { Host.Print("Giftiz: mission complete"); }
}
