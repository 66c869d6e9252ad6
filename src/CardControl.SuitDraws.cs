/*
 * Handles a card draw for each of three buttons, where the three public methods run the same steps
 * and differ only in which range of deck values they may pull forward. When
 * tarotcardcontrol.sevenmode is 1, each method first moves one upcoming carduse entry into the
 * next draw slot. It then advances nowIcard, wrapping it and sending reuse_do to the master client
 * when it runs off the end of carduse. The drawn entry is looked up in Icard and split into a
 * number (dcn) and a suit (dcs), which pick the card object under /Cards. That object is placed at
 * dcposi, and one of two menus is moved to menuposi depending on the current player's hand. The
 * fields nowIcard, carduse, drawcard2, dcn, dcs and dc are shared class state, so other members
 * see the values a draw leaves behind.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class CardControl : Photon.MonoBehaviour
{
    //スペードボタンを押した時の処理******************************************
    public void sword_do()
    {
        //占い館が起動中かどうか
        if (tarotcardcontrol.sevenmode == 1)
        {
            // Scans forward from slot nowIcard+1 for the first entry whose value lies in 0..12 and
            // swaps it into slot nowIcard+1, which is the slot the increment below draws from. For
            // example, with nowIcard 4, carduse[5]=30, carduse[6]=41 and carduse[7]=8, the scan
            // stops at i=3 and leaves carduse[5]=8 and carduse[7]=30, so 8 is drawn next. If no
            // value in range remains, the order is left unchanged. If nowIcard+1 is already past
            // the end, the loop body never runs.
            for (int i = 1; i + nowIcard < carduse.Length; i++)　//次で出るカードを一つ先引く
            {
                // When i is 1, the match already sits in the draw slot, and both assignments write
                // back the values that were already there.
                if (carduse[i + nowIcard] == 0)
                {
                    // The found slot takes the value that was next, and the literal then fills the
                    // next slot. Together they form a swap, so carduse still holds every value
                    // exactly once.
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 0;
                    // Stopping at the first match means at most one entry moves per press.
                    break;
                }
                if (carduse[i + nowIcard] == 1)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 1;
                    break;
                }
                // Every test for one i runs before i grows. So the earliest position holding any
                // value in 0..12 is chosen, not the smallest value.
                if (carduse[i + nowIcard] == 2)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 2;
                    break;
                }
                if (carduse[i + nowIcard] == 3)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 3;
                    break;
                }
                if (carduse[i + nowIcard] == 4)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 4;
                    break;
                }
                if (carduse[i + nowIcard] == 5)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 5;
                    break;
                }
                if (carduse[i + nowIcard] == 6)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 6;
                    break;
                }
                if (carduse[i + nowIcard] == 7)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 7;
                    break;
                }
                if (carduse[i + nowIcard] == 8)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 8;
                    break;
                }
                if (carduse[i + nowIcard] == 9)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 9;
                    break;
                }
                if (carduse[i + nowIcard] == 10)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 10;
                    break;
                }
                if (carduse[i + nowIcard] == 11)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 11;
                    break;
                }
                if (carduse[i + nowIcard] == 12)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 12;
                    // 12 is the top of this method's range, and values from 13 upward are never
                    // pulled forward here.
                    break;
                }
            }
        }

        // After this step nowIcard points at the slot being drawn. When sevenmode is 1, that is
        // the slot the swap above filled.
        nowIcard++;                                     //出たカードが何番目に出たか
        // Reaching Length means the last slot has already been drawn. Only the master client
        // receives reuse_do, and this call goes on drawing without waiting for it.
        if (nowIcard == carduse.Length)
        {
            photonView.RPC("reuse_do", PhotonTargets.MasterClient);
            // With a length of 52, nowIcard goes from 52 to 53 here, and then 53 % 52 gives 1, so
            // the next read is slot 1.
            nowIcard++;
            nowIcard %= carduse.Length;
        }
        // The value taken from carduse is an index into Icard, not the card code itself. The code
        // comes from Icard on the next two lines.
        drawcard2 = carduse[nowIcard];            　    //山札から一番上を引く
        // The remainder by 13 maps codes 0..51 to numbers 1..13. For example, code 27 gives 1 + 1
        // = 2.
        dcn = 1 + Icard[drawcard2] % 13;
        // Integer division picks the suit branch, so code 27 gives 2, the d branch, and
        // "/Cards/d/d02". Codes 0..51 give 0..3. For a larger code no branch matches, and dc keeps
        // the object from the previous draw.
        dcs = Icard[drawcard2] / 13;

        //どこのスートで引くか
        if (dcs == 0)
        {
            //どの数字か
            if (dcn == 1)
            {
                // A path starting with "/" is matched from the scene root. GameObject.Find returns
                // only active objects, so an inactive or renamed card yields null, and the
                // transform access below throws.
                dc = GameObject.Find("/Cards/s/s01");
            }
            else if (dcn == 2)
            {
                dc = GameObject.Find("/Cards/s/s02");
            }
            else if (dcn == 3)
            {
                dc = GameObject.Find("/Cards/s/s03");
            }
            else if (dcn == 4)
            {
                dc = GameObject.Find("/Cards/s/s04");
            }
            else if (dcn == 5)
            {
                dc = GameObject.Find("/Cards/s/s05");
            }
            else if (dcn == 6)
            {
                dc = GameObject.Find("/Cards/s/s06");
            }
            else if (dcn == 7)
            {
                dc = GameObject.Find("/Cards/s/s07");
            }
            else if (dcn == 8)
            {
                dc = GameObject.Find("/Cards/s/s08");
            }
            else if (dcn == 9)
            {
                dc = GameObject.Find("/Cards/s/s09");
            }
            else if (dcn == 10)
            {
                // Card names are zero-padded to two digits, so number 10 maps to "s10" and number
                // 1 maps to "s01".
                dc = GameObject.Find("/Cards/s/s10");
            }
            else if (dcn == 11)
            {
                dc = GameObject.Find("/Cards/s/s11");
            }
            else if (dcn == 12)
            {
                dc = GameObject.Find("/Cards/s/s12");
            }
            else if (dcn == 13)
            {
                dc = GameObject.Find("/Cards/s/s13");
            }
        }
        else if (dcs == 1)
        {
            // Suit value 1 selects the h subtree, with the same 1..13 numbering as above.
            if (dcn == 1)
            {
                dc = GameObject.Find("/Cards/h/h01");
            }
            else if (dcn == 2)
            {
                dc = GameObject.Find("/Cards/h/h02");
            }
            else if (dcn == 3)
            {
                dc = GameObject.Find("/Cards/h/h03");
            }
            else if (dcn == 4)
            {
                dc = GameObject.Find("/Cards/h/h04");
            }
            else if (dcn == 5)
            {
                dc = GameObject.Find("/Cards/h/h05");
            }
            else if (dcn == 6)
            {
                dc = GameObject.Find("/Cards/h/h06");
            }
            else if (dcn == 7)
            {
                dc = GameObject.Find("/Cards/h/h07");
            }
            else if (dcn == 8)
            {
                dc = GameObject.Find("/Cards/h/h08");
            }
            else if (dcn == 9)
            {
                dc = GameObject.Find("/Cards/h/h09");
            }
            else if (dcn == 10)
            {
                dc = GameObject.Find("/Cards/h/h10");
            }
            else if (dcn == 11)
            {
                dc = GameObject.Find("/Cards/h/h11");
            }
            else if (dcn == 12)
            {
                dc = GameObject.Find("/Cards/h/h12");
            }
            else if (dcn == 13)
            {
                dc = GameObject.Find("/Cards/h/h13");
            }
        }
        else if (dcs == 2)
        {
            // Suit value 2 selects the d subtree.
            if (dcn == 1)
            {
                dc = GameObject.Find("/Cards/d/d01");
            }
            else if (dcn == 2)
            {
                dc = GameObject.Find("/Cards/d/d02");
            }
            else if (dcn == 3)
            {
                dc = GameObject.Find("/Cards/d/d03");
            }
            else if (dcn == 4)
            {
                dc = GameObject.Find("/Cards/d/d04");
            }
            else if (dcn == 5)
            {
                dc = GameObject.Find("/Cards/d/d05");
            }
            else if (dcn == 6)
            {
                dc = GameObject.Find("/Cards/d/d06");
            }
            else if (dcn == 7)
            {
                dc = GameObject.Find("/Cards/d/d07");
            }
            else if (dcn == 8)
            {
                dc = GameObject.Find("/Cards/d/d08");
            }
            else if (dcn == 9)
            {
                dc = GameObject.Find("/Cards/d/d09");
            }
            else if (dcn == 10)
            {
                dc = GameObject.Find("/Cards/d/d10");
            }
            else if (dcn == 11)
            {
                dc = GameObject.Find("/Cards/d/d11");
            }
            else if (dcn == 12)
            {
                dc = GameObject.Find("/Cards/d/d12");
            }
            else if (dcn == 13)
            {
                dc = GameObject.Find("/Cards/d/d13");
            }

        }
        else if (dcs == 3)
        {
            // Suit value 3 selects the c subtree, which holds the codes 39..51.
            if (dcn == 1)
            {
                dc = GameObject.Find("/Cards/c/c01");
            }
            else if (dcn == 2)
            {
                dc = GameObject.Find("/Cards/c/c02");
            }
            else if (dcn == 3)
            {
                dc = GameObject.Find("/Cards/c/c03");
            }
            else if (dcn == 4)
            {
                dc = GameObject.Find("/Cards/c/c04");
            }
            else if (dcn == 5)
            {
                dc = GameObject.Find("/Cards/c/c05");
            }
            else if (dcn == 6)
            {
                dc = GameObject.Find("/Cards/c/c06");
            }
            else if (dcn == 7)
            {
                dc = GameObject.Find("/Cards/c/c07");
            }
            else if (dcn == 8)
            {
                dc = GameObject.Find("/Cards/c/c08");
            }
            else if (dcn == 9)
            {
                dc = GameObject.Find("/Cards/c/c09");
            }
            else if (dcn == 10)
            {
                dc = GameObject.Find("/Cards/c/c10");
            }
            else if (dcn == 11)
            {
                dc = GameObject.Find("/Cards/c/c11");
            }
            else if (dcn == 12)
            {
                dc = GameObject.Find("/Cards/c/c12");
            }
            else if (dcn == 13)
            {
                dc = GameObject.Find("/Cards/c/c13");
            }
        }

        //選んだカードを見えるようにする
        dc.transform.localPosition = dcposi;
        // The card is moved onto the sorting layer named in _sortingLayerName2, so it is drawn in
        // that layer's order. dc stays set after this method returns.
        dc.GetComponent<Renderer>().sortingLayerName = _sortingLayerName2;

        // Only the last element of the current player's hand array is checked. Any value other
        // than -1 there shows drowturn_MAX, otherwise drowturn is shown. If TURN matches neither
        // player, the condition is false and drowturn is used.
        if ((TURN == PLAYER1 && p1c[p1c.Length - 1] != -1) || (TURN == PLAYER2 && p2c[p2c.Length - 1] != -1))
        {
            // Both menus go to the same menuposi. This method moves one of them there and does not
            // move the other one away.
            drowturn_MAX.transform.localPosition = menuposi;
        }
        else
        {
            drowturn.transform.localPosition = menuposi;
        }
    }

    //ハートボタンを押した時の処理***************************************************
    public void heart_do()
    {
        // Same steps as sword_do, except the look-ahead pulls forward only values 13..25.
        if (tarotcardcontrol.sevenmode == 1)
        {
            // For example, with nowIcard 10, carduse[11]=3 and carduse[12]=20, the match is at
            // i=2. That gives carduse[11]=20 and carduse[12]=3, so 20 is drawn next. Values 0..12,
            // which sword_do would pull, are passed over here.
            for (int i = 1; i + nowIcard < carduse.Length; i++)　//次で引くカードを1枚先引く
            {
                // As in sword_do, the earliest position holding any value from 13 to 25 wins,
                // whatever its size.
                if (carduse[i + nowIcard] == 13)
                {
                    // This is a two-slot swap, so no entry of carduse is lost or duplicated.
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 13;
                    break;
                }
                if (carduse[i + nowIcard] == 14)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 14;
                    break;
                }
                if (carduse[i + nowIcard] == 15)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 15;
                    break;
                }
                if (carduse[i + nowIcard] == 16)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 16;
                    break;
                }
                if (carduse[i + nowIcard] == 17)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 17;
                    break;
                }
                if (carduse[i + nowIcard] == 18)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 18;
                    break;
                }
                if (carduse[i + nowIcard] == 19)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 19;
                    break;
                }
                if (carduse[i + nowIcard] == 20)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 20;
                    break;
                }
                if (carduse[i + nowIcard] == 21)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 21;
                    break;
                }
                if (carduse[i + nowIcard] == 22)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 22;
                    break;
                }
                if (carduse[i + nowIcard] == 23)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 23;
                    break;
                }
                if (carduse[i + nowIcard] == 24)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 24;
                    break;
                }
                if (carduse[i + nowIcard] == 25)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 25;
                    // 25 is the top of this range, so values 26..38 belong to diamond_do and are
                    // not pulled here.
                    break;
                }
            }
        }
        // The increment lands on the slot the look-ahead just filled, unless nowIcard wraps around
        // below.
        nowIcard++;                                     //出たカードが何番目に出たか
        if (nowIcard == carduse.Length)
        {
            // The master client is asked to run reuse_do once the index passes the last slot. The
            // modulo below keeps the index readable for this same draw.
            photonView.RPC("reuse_do",PhotonTargets.MasterClient);
            nowIcard++;
            // As in sword_do, a length of 52 takes nowIcard from 53 to 1.
            nowIcard %= carduse.Length;
        }
        // drawcard2 keeps the drawn Icard index in a field, so it can be read after this method
        // returns.
        drawcard2 = carduse[nowIcard];            　    //山札から一番上を引く
        // Code 13 gives 1 + 0 = 1, the first number of its suit.
        dcn = 1 + Icard[drawcard2] % 13;
        // Code 13 divided by 13 is 1, the h branch, so the object found is "/Cards/h/h01".
        dcs = Icard[drawcard2] / 13;

        //どこのスートで引くか
        if (dcs == 0)
        {
            //どの数字か
            if (dcn == 1)
            {
                // Spade objects are looked up by the same root paths as in sword_do. Whatever a
                // press pulls forward, the suit drawn comes only from the Icard code.
                dc = GameObject.Find("/Cards/s/s01");
            }
            else if (dcn == 2)
            {
                dc = GameObject.Find("/Cards/s/s02");
            }
            else if (dcn == 3)
            {
                dc = GameObject.Find("/Cards/s/s03");
            }
            else if (dcn == 4)
            {
                dc = GameObject.Find("/Cards/s/s04");
            }
            else if (dcn == 5)
            {
                dc = GameObject.Find("/Cards/s/s05");
            }
            else if (dcn == 6)
            {
                dc = GameObject.Find("/Cards/s/s06");
            }
            else if (dcn == 7)
            {
                dc = GameObject.Find("/Cards/s/s07");
            }
            else if (dcn == 8)
            {
                dc = GameObject.Find("/Cards/s/s08");
            }
            else if (dcn == 9)
            {
                dc = GameObject.Find("/Cards/s/s09");
            }
            else if (dcn == 10)
            {
                dc = GameObject.Find("/Cards/s/s10");
            }
            else if (dcn == 11)
            {
                dc = GameObject.Find("/Cards/s/s11");
            }
            else if (dcn == 12)
            {
                dc = GameObject.Find("/Cards/s/s12");
            }
            else if (dcn == 13)
            {
                dc = GameObject.Find("/Cards/s/s13");
            }
        }
        else if (dcs == 1)
        {
            // Suit value 1 selects the h subtree.
            if (dcn == 1)
            {
                dc = GameObject.Find("/Cards/h/h01");
            }
            else if (dcn == 2)
            {
                dc = GameObject.Find("/Cards/h/h02");
            }
            else if (dcn == 3)
            {
                dc = GameObject.Find("/Cards/h/h03");
            }
            else if (dcn == 4)
            {
                dc = GameObject.Find("/Cards/h/h04");
            }
            else if (dcn == 5)
            {
                dc = GameObject.Find("/Cards/h/h05");
            }
            else if (dcn == 6)
            {
                dc = GameObject.Find("/Cards/h/h06");
            }
            else if (dcn == 7)
            {
                dc = GameObject.Find("/Cards/h/h07");
            }
            else if (dcn == 8)
            {
                dc = GameObject.Find("/Cards/h/h08");
            }
            else if (dcn == 9)
            {
                dc = GameObject.Find("/Cards/h/h09");
            }
            else if (dcn == 10)
            {
                dc = GameObject.Find("/Cards/h/h10");
            }
            else if (dcn == 11)
            {
                dc = GameObject.Find("/Cards/h/h11");
            }
            else if (dcn == 12)
            {
                dc = GameObject.Find("/Cards/h/h12");
            }
            else if (dcn == 13)
            {
                dc = GameObject.Find("/Cards/h/h13");
            }
        }
        else if (dcs == 2)
        {
            // Suit value 2 selects the d subtree.
            if (dcn == 1)
            {
                dc = GameObject.Find("/Cards/d/d01");
            }
            else if (dcn == 2)
            {
                dc = GameObject.Find("/Cards/d/d02");
            }
            else if (dcn == 3)
            {
                dc = GameObject.Find("/Cards/d/d03");
            }
            else if (dcn == 4)
            {
                dc = GameObject.Find("/Cards/d/d04");
            }
            else if (dcn == 5)
            {
                dc = GameObject.Find("/Cards/d/d05");
            }
            else if (dcn == 6)
            {
                dc = GameObject.Find("/Cards/d/d06");
            }
            else if (dcn == 7)
            {
                dc = GameObject.Find("/Cards/d/d07");
            }
            else if (dcn == 8)
            {
                dc = GameObject.Find("/Cards/d/d08");
            }
            else if (dcn == 9)
            {
                dc = GameObject.Find("/Cards/d/d09");
            }
            else if (dcn == 10)
            {
                dc = GameObject.Find("/Cards/d/d10");
            }
            else if (dcn == 11)
            {
                dc = GameObject.Find("/Cards/d/d11");
            }
            else if (dcn == 12)
            {
                dc = GameObject.Find("/Cards/d/d12");
            }
            else if (dcn == 13)
            {
                dc = GameObject.Find("/Cards/d/d13");
            }

        }
        else if (dcs == 3)
        {
            // Suit value 3 selects the c subtree.
            if (dcn == 1)
            {
                dc = GameObject.Find("/Cards/c/c01");
            }
            else if (dcn == 2)
            {
                dc = GameObject.Find("/Cards/c/c02");
            }
            else if (dcn == 3)
            {
                dc = GameObject.Find("/Cards/c/c03");
            }
            else if (dcn == 4)
            {
                dc = GameObject.Find("/Cards/c/c04");
            }
            else if (dcn == 5)
            {
                dc = GameObject.Find("/Cards/c/c05");
            }
            else if (dcn == 6)
            {
                dc = GameObject.Find("/Cards/c/c06");
            }
            else if (dcn == 7)
            {
                dc = GameObject.Find("/Cards/c/c07");
            }
            else if (dcn == 8)
            {
                dc = GameObject.Find("/Cards/c/c08");
            }
            else if (dcn == 9)
            {
                dc = GameObject.Find("/Cards/c/c09");
            }
            else if (dcn == 10)
            {
                dc = GameObject.Find("/Cards/c/c10");
            }
            else if (dcn == 11)
            {
                dc = GameObject.Find("/Cards/c/c11");
            }
            else if (dcn == 12)
            {
                dc = GameObject.Find("/Cards/c/c12");
            }
            else if (dcn == 13)
            {
                dc = GameObject.Find("/Cards/c/c13");
            }
        }

        //選んだカードを見えるようにする
        dc.transform.localPosition = dcposi;
        // The found object gets the same placement and sorting layer as in the other two methods.
        // If no branch matched, dc is the previous card, and that card is moved again.
        dc.GetComponent<Renderer>().sortingLayerName = _sortingLayerName2;

        // The menu is chosen the same way as in sword_do, by whether the last element of the
        // current player's hand array is -1.
        if ((TURN == PLAYER1 && p1c[p1c.Length - 1] != -1) || (TURN == PLAYER2 && p2c[p2c.Length - 1] != -1))
        {
            drowturn_MAX.transform.localPosition = menuposi;
        }
        else
        {
            drowturn.transform.localPosition = menuposi;
        }
    }

    //ダイヤボタンを押した時の処理***************************************************
    public void diamond_do()
    {
        // Same steps as sword_do, with the look-ahead pulling forward only values 26..38.
        if (tarotcardcontrol.sevenmode == 1)
        {
            // For example, with nowIcard 0, carduse[1]=5 and carduse[2]=26, the match is at i=2.
            // The swap leaves carduse[1]=26, and that is the entry drawn after the increment.
            for (int i = 1; i + nowIcard < carduse.Length; i++)　//次で引くカードを1枚先引く
            {
                // The earliest position holding any value from 26 to 38 is the one moved, not the
                // smallest such value.
                if (carduse[i + nowIcard] == 26)
                {
                    // Only the found slot and slot nowIcard+1 change, so carduse stays a
                    // reordering of the same values.
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 26;
                    break;
                }
                if (carduse[i + nowIcard] == 27)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 27;
                    break;
                }
                if (carduse[i + nowIcard] == 28)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 28;
                    break;
                }
                if (carduse[i + nowIcard] == 29)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 29;
                    break;
                }
                if (carduse[i + nowIcard] == 30)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 30;
                    break;
                }
                if (carduse[i + nowIcard] == 31)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 31;
                    break;
                }
                if (carduse[i + nowIcard] == 32)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 32;
                    break;
                }
                if (carduse[i + nowIcard] == 33)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 33;
                    break;
                }
                if (carduse[i + nowIcard] == 34)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 34;
                    break;
                }
                if (carduse[i + nowIcard] == 35)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 35;
                    break;
                }
                if (carduse[i + nowIcard] == 36)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 36;
                    break;
                }
                if (carduse[i + nowIcard] == 37)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 37;
                    break;
                }
                if (carduse[i + nowIcard] == 38)
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 38;
                    // 38 is the highest value any of the three methods in this file pulls forward.
                    // Values from 39 upward are drawn only in their plain order.
                    break;
                }
            }
        }

        // After this step nowIcard names the slot being drawn.
        nowIcard++;                                     //出たカードが何番目に出たか
        // Passing the last slot triggers a reuse_do RPC to the master client. The draw still
        // finishes locally in this call.
        if (nowIcard == carduse.Length)
        {
            photonView.RPC("reuse_do", PhotonTargets.MasterClient);
            nowIcard++;
            // With a length of 52, nowIcard goes from 53 to 1, so slot 0 is not read on this draw.
            nowIcard %= carduse.Length;
        }
        // This reads the deck slot, whose value indexes Icard to give the actual card code.
        drawcard2 = carduse[nowIcard];            　    //山札から一番上を引く
        // Code 51 gives 1 + 12 = 13, the highest number.
        dcn = 1 + Icard[drawcard2] % 13;
        // Code 51 divided by 13 is 3, so code 51 resolves to "/Cards/c/c13".
        dcs = Icard[drawcard2] / 13;

        //どこのスートで引くか
        if (dcs == 0)
        {
            //どの数字か
            if (dcn == 1)
            {
                // Each found path must exist and be active under /Cards/s, or dc becomes null
                // before it is used.
                dc = GameObject.Find("/Cards/s/s01");
            }
            else if (dcn == 2)
            {
                dc = GameObject.Find("/Cards/s/s02");
            }
            else if (dcn == 3)
            {
                dc = GameObject.Find("/Cards/s/s03");
            }
            else if (dcn == 4)
            {
                dc = GameObject.Find("/Cards/s/s04");
            }
            else if (dcn == 5)
            {
                dc = GameObject.Find("/Cards/s/s05");
            }
            else if (dcn == 6)
            {
                dc = GameObject.Find("/Cards/s/s06");
            }
            else if (dcn == 7)
            {
                dc = GameObject.Find("/Cards/s/s07");
            }
            else if (dcn == 8)
            {
                dc = GameObject.Find("/Cards/s/s08");
            }
            else if (dcn == 9)
            {
                dc = GameObject.Find("/Cards/s/s09");
            }
            else if (dcn == 10)
            {
                dc = GameObject.Find("/Cards/s/s10");
            }
            else if (dcn == 11)
            {
                dc = GameObject.Find("/Cards/s/s11");
            }
            else if (dcn == 12)
            {
                dc = GameObject.Find("/Cards/s/s12");
            }
            else if (dcn == 13)
            {
                dc = GameObject.Find("/Cards/s/s13");
            }
        }
        else if (dcs == 1)
        {
            // Suit value 1 selects the h subtree.
            if (dcn == 1)
            {
                dc = GameObject.Find("/Cards/h/h01");
            }
            else if (dcn == 2)
            {
                dc = GameObject.Find("/Cards/h/h02");
            }
            else if (dcn == 3)
            {
                dc = GameObject.Find("/Cards/h/h03");
            }
            else if (dcn == 4)
            {
                dc = GameObject.Find("/Cards/h/h04");
            }
            else if (dcn == 5)
            {
                dc = GameObject.Find("/Cards/h/h05");
            }
            else if (dcn == 6)
            {
                dc = GameObject.Find("/Cards/h/h06");
            }
            else if (dcn == 7)
            {
                dc = GameObject.Find("/Cards/h/h07");
            }
            else if (dcn == 8)
            {
                dc = GameObject.Find("/Cards/h/h08");
            }
            else if (dcn == 9)
            {
                dc = GameObject.Find("/Cards/h/h09");
            }
            else if (dcn == 10)
            {
                dc = GameObject.Find("/Cards/h/h10");
            }
            else if (dcn == 11)
            {
                dc = GameObject.Find("/Cards/h/h11");
            }
            else if (dcn == 12)
            {
                dc = GameObject.Find("/Cards/h/h12");
            }
            else if (dcn == 13)
            {
                dc = GameObject.Find("/Cards/h/h13");
            }
        }
        else if (dcs == 2)
        {
            // Suit value 2 selects the d subtree.
            if (dcn == 1)
            {
                dc = GameObject.Find("/Cards/d/d01");
            }
            else if (dcn == 2)
            {
                dc = GameObject.Find("/Cards/d/d02");
            }
            else if (dcn == 3)
            {
                dc = GameObject.Find("/Cards/d/d03");
            }
            else if (dcn == 4)
            {
                dc = GameObject.Find("/Cards/d/d04");
            }
            else if (dcn == 5)
            {
                dc = GameObject.Find("/Cards/d/d05");
            }
            else if (dcn == 6)
            {
                dc = GameObject.Find("/Cards/d/d06");
            }
            else if (dcn == 7)
            {
                dc = GameObject.Find("/Cards/d/d07");
            }
            else if (dcn == 8)
            {
                dc = GameObject.Find("/Cards/d/d08");
            }
            else if (dcn == 9)
            {
                dc = GameObject.Find("/Cards/d/d09");
            }
            else if (dcn == 10)
            {
                dc = GameObject.Find("/Cards/d/d10");
            }
            else if (dcn == 11)
            {
                dc = GameObject.Find("/Cards/d/d11");
            }
            else if (dcn == 12)
            {
                dc = GameObject.Find("/Cards/d/d12");
            }
            else if (dcn == 13)
            {
                dc = GameObject.Find("/Cards/d/d13");
            }

        }
        else if (dcs == 3)
        {
            // Suit value 3 selects the c subtree.
            if (dcn == 1)
            {
                dc = GameObject.Find("/Cards/c/c01");
            }
            else if (dcn == 2)
            {
                dc = GameObject.Find("/Cards/c/c02");
            }
            else if (dcn == 3)
            {
                dc = GameObject.Find("/Cards/c/c03");
            }
            else if (dcn == 4)
            {
                dc = GameObject.Find("/Cards/c/c04");
            }
            else if (dcn == 5)
            {
                dc = GameObject.Find("/Cards/c/c05");
            }
            else if (dcn == 6)
            {
                dc = GameObject.Find("/Cards/c/c06");
            }
            else if (dcn == 7)
            {
                dc = GameObject.Find("/Cards/c/c07");
            }
            else if (dcn == 8)
            {
                dc = GameObject.Find("/Cards/c/c08");
            }
            else if (dcn == 9)
            {
                dc = GameObject.Find("/Cards/c/c09");
            }
            else if (dcn == 10)
            {
                dc = GameObject.Find("/Cards/c/c10");
            }
            else if (dcn == 11)
            {
                dc = GameObject.Find("/Cards/c/c11");
            }
            else if (dcn == 12)
            {
                dc = GameObject.Find("/Cards/c/c12");
            }
            else if (dcn == 13)
            {
                // This is the last case a code from 0..51 can reach.
                dc = GameObject.Find("/Cards/c/c13");
            }
        }

        //選んだカードを見えるようにする
        dc.transform.localPosition = dcposi;
        // dc is positioned at dcposi and moved onto the sorting layer in _sortingLayerName2, the
        // same as the other draws. Each draw reuses one position, so cards drawn one after another
        // are placed at the same spot.
        dc.GetComponent<Renderer>().sortingLayerName = _sortingLayerName2;

        // If the current player's last hand slot is not -1, drowturn_MAX is shown.
        if ((TURN == PLAYER1 && p1c[p1c.Length - 1] != -1) || (TURN == PLAYER2 && p2c[p2c.Length - 1] != -1))
        {
            drowturn_MAX.transform.localPosition = menuposi;
        }
        else
        {
            // This branch also runs when TURN equals neither PLAYER1 nor PLAYER2.
            drowturn.transform.localPosition = menuposi;
        }
    }
}
