/*
 * Places the second player's five cards on the table. For each slot it finds the card's scene
 * object from a suit code and a rank, then moves it to that slot's position. Slots run in order
 * from 0 to 4. p2cs[i] picks one of the folders s, h, d or c under /Cards, and p2cn[i] picks the
 * child numbered 01 to 13 inside it. The found object is stored in p2c1 to p2c5, and its
 * localPosition is set from p2c1posi to p2c5posi. All input comes from those fields, which must be
 * filled before the call. When this client is master, a turn-change RPC is sent after the last
 * slot.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class CardControl : Photon.MonoBehaviour
{
    /// <summary>
    /// [PunRPC] lets Photon invoke display2 by name through a PhotonView RPC call. The method takes
    /// no arguments, so each client that runs it lays out the hand from its own copies of p2cs,
    /// p2cn and the position fields. Those fields must already hold the same values on each client,
    /// or the hands will differ between clients.
    /// </summary>
    [PunRPC]
    public void display2()
    {
        // Slot 0 is the first card. Suit code 0 selects folder /Cards/s, and codes 1, 2 and 3
        // select h, d and c in the blocks below. A suit code outside 0 to 3 matches no block, so
        // p2c1 is neither reassigned nor moved in this call.
        if (p2cs[0] == 0)
        {
            // The rank p2cn[0] becomes a two-digit child name: rank 1 gives s01, rank 9 gives s09
            // and rank 13 gives s13. The else-if chain stops at the first equal value, so at most
            // one Find runs for this slot.
            if (p2cn[0] == 1)
            {
                // A path that starts with "/" is resolved from the scene root. This lookup
                // succeeds only if Cards is a root object with a child s that holds s01.
                // GameObject.Find returns null when any level is missing or when the object is
                // inactive, so a card must be active before it can be placed.
                p2c1 = GameObject.Find("/Cards/s/s01");
            }
            else if (p2cn[0] == 2)
            {
                p2c1 = GameObject.Find("/Cards/s/s02");
            }
            else if (p2cn[0] == 3)
            {
                p2c1 = GameObject.Find("/Cards/s/s03");
            }

            else if (p2cn[0] == 4)
            {
                p2c1 = GameObject.Find("/Cards/s/s04");
            }
            else if (p2cn[0] == 5)
            {
                // Rank 5 follows the same pattern as every case here: the prefix is the suit
                // folder's letter and the suffix is the rank padded to two digits, giving s05.
                p2c1 = GameObject.Find("/Cards/s/s05");
            }
            else if (p2cn[0] == 6)
            {
                p2c1 = GameObject.Find("/Cards/s/s06");
            }
            
            else if (p2cn[0] == 7)
            {
                p2c1 = GameObject.Find("/Cards/s/s07");
            }
            else if (p2cn[0] == 8)
            {
                p2c1 = GameObject.Find("/Cards/s/s08");
            }
            else if (p2cn[0] == 9)
            {
                p2c1 = GameObject.Find("/Cards/s/s09");
            }
            
            else if (p2cn[0] == 10)
            {
                // From rank 10 upward the number already has two digits, so no leading zero is
                // added: rank 10 maps to s10, not s010.
                p2c1 = GameObject.Find("/Cards/s/s10");
            }
            else if (p2cn[0] == 11)
            {
                p2c1 = GameObject.Find("/Cards/s/s11");
            }
            else if (p2cn[0] == 12)
            {
                p2c1 = GameObject.Find("/Cards/s/s12");
            }
            
            else if (p2cn[0] == 13)
            {
                // Rank 13 is the last case. A rank of 0, 14 or any other value matches nothing, so
                // p2c1 keeps whatever object it referenced before this call.
                p2c1 = GameObject.Find("/Cards/s/s13");
            }
          
            // This runs whenever the suit code is 0, even if no rank matched. localPosition is
            // relative to the card's parent, the s folder, so p2c1posi is measured in that
            // folder's space. If p2c1 is null, reading transform throws. That happens when Find
            // returned null, or when no rank matched and no earlier call set p2c1. The remaining
            // slots and the turn change then do not run in this call.
            p2c1.transform.localPosition = p2c1posi;

        }
        else if (p2cs[0] == 1)
        {
            // Suit code 1 selects /Cards/h. Worked example: with p2cs[0] = 1 and p2cn[0] = 12, the
            // spades test fails, control enters this block, matches the rank-12 case and looks up
            // /Cards/h/h12.
            if (p2cn[0] == 1)
            {
                // This uses the same naming rule as the spades block with the prefix h, so rank 1
                // gives h01.
                p2c1 = GameObject.Find("/Cards/h/h01");
            }
            else if (p2cn[0] == 2)
            {
                p2c1 = GameObject.Find("/Cards/h/h02");
            }
            else if (p2cn[0] == 3)
            {
                p2c1 = GameObject.Find("/Cards/h/h03");
            }
           
            else if (p2cn[0] == 4)
            {
                p2c1 = GameObject.Find("/Cards/h/h04");
            }
            else if (p2cn[0] == 5)
            {
                p2c1 = GameObject.Find("/Cards/h/h05");
            }
            else if (p2cn[0] == 6)
            {
                p2c1 = GameObject.Find("/Cards/h/h06");
            }
            
            else if (p2cn[0] == 7)
            {
                p2c1 = GameObject.Find("/Cards/h/h07");
            }
            else if (p2cn[0] == 8)
            {
                p2c1 = GameObject.Find("/Cards/h/h08");
            }
            else if (p2cn[0] == 9)
            {
                p2c1 = GameObject.Find("/Cards/h/h09");
            }
            
            else if (p2cn[0] == 10)
            {
                // Rank 10 gives h10, with no padding added, matching the spades block.
                p2c1 = GameObject.Find("/Cards/h/h10");
            }
            else if (p2cn[0] == 11)
            {
                p2c1 = GameObject.Find("/Cards/h/h11");
            }
            else if (p2cn[0] == 12)
            {
                p2c1 = GameObject.Find("/Cards/h/h12");
            }
            
            else if (p2cn[0] == 13)
            {
                p2c1 = GameObject.Find("/Cards/h/h13");
            }
            // Each suit block ends with its own copy of this move, so the move happens exactly
            // when one of the four suit codes matched. The card then sits at p2c1posi, measured
            // from the h folder's transform.
            p2c1.transform.localPosition = p2c1posi;
        }
        else if (p2cs[0] == 2)
        {
            // Suit code 2 selects /Cards/d. For example, p2cn[0] = 4 leads to /Cards/d/d04.
            if (p2cn[0] == 1)
            {
                p2c1 = GameObject.Find("/Cards/d/d01");
            }
            else if (p2cn[0] == 2)
            {
                p2c1 = GameObject.Find("/Cards/d/d02");
            }
            else if (p2cn[0] == 3)
            {
                p2c1 = GameObject.Find("/Cards/d/d03");
            }
            
            else if (p2cn[0] == 4)
            {
                p2c1 = GameObject.Find("/Cards/d/d04");
            }
            else if (p2cn[0] == 5)
            {
                p2c1 = GameObject.Find("/Cards/d/d05");
            }
            else if (p2cn[0] == 6)
            {
                p2c1 = GameObject.Find("/Cards/d/d06");
            }
           
            else if (p2cn[0] == 7)
            {
                p2c1 = GameObject.Find("/Cards/d/d07");
            }
            else if (p2cn[0] == 8)
            {
                p2c1 = GameObject.Find("/Cards/d/d08");
            }
            else if (p2cn[0] == 9)
            {
                p2c1 = GameObject.Find("/Cards/d/d09");
            }
            
            else if (p2cn[0] == 10)
            {
                // Rank 10 in this block gives d10.
                p2c1 = GameObject.Find("/Cards/d/d10");
            }
            else if (p2cn[0] == 11)
            {
                p2c1 = GameObject.Find("/Cards/d/d11");
            }
            else if (p2cn[0] == 12)
            {
                p2c1 = GameObject.Find("/Cards/d/d12");
            }
            
            else if (p2cn[0] == 13)
            {
                p2c1 = GameObject.Find("/Cards/d/d13");
            }
            // This is the same slot-0 position used by the other suit blocks. It is applied in the
            // d folder's local space, so if that folder's transform differs from s or h, the same
            // p2c1posi lands at a different world position.
            p2c1.transform.localPosition = p2c1posi;
        }
        else if (p2cs[0] == 3)
        {
            // Suit code 3 selects /Cards/c and is the last block for slot 0. There is no final
            // else, so any other code falls through to slot 1 without touching p2c1.
            if (p2cn[0] == 1)
            {
                p2c1 = GameObject.Find("/Cards/c/c01");
            }
            else if (p2cn[0] == 2)
            {
                p2c1 = GameObject.Find("/Cards/c/c02");
            }
            else if (p2cn[0] == 3)
            {
                p2c1 = GameObject.Find("/Cards/c/c03");
            }
           
            else if (p2cn[0] == 4)
            {
                p2c1 = GameObject.Find("/Cards/c/c04");
            }
            else if (p2cn[0] == 5)
            {
                p2c1 = GameObject.Find("/Cards/c/c05");
            }
            else if (p2cn[0] == 6)
            {
                p2c1 = GameObject.Find("/Cards/c/c06");
            }
          
            else if (p2cn[0] == 7)
            {
                p2c1 = GameObject.Find("/Cards/c/c07");
            }
            else if (p2cn[0] == 8)
            {
                p2c1 = GameObject.Find("/Cards/c/c08");
            }
            else if (p2cn[0] == 9)
            {
                p2c1 = GameObject.Find("/Cards/c/c09");
            }
           
            else if (p2cn[0] == 10)
            {
                p2c1 = GameObject.Find("/Cards/c/c10");
            }
            else if (p2cn[0] == 11)
            {
                p2c1 = GameObject.Find("/Cards/c/c11");
            }
            else if (p2cn[0] == 12)
            {
                p2c1 = GameObject.Find("/Cards/c/c12");
            }
            
            else if (p2cn[0] == 13)
            {
                p2c1 = GameObject.Find("/Cards/c/c13");
            }
            // Only the position changes here: rotation, scale and parent stay as they were, so the
            // card remains a child of its suit folder. After this, p2c1 keeps a reference to the
            // card just placed until a later call reassigns it.
            p2c1.transform.localPosition = p2c1posi;
        }

       
        // Slot 1 repeats the slot-0 lookup with index 1 of both arrays, stores into p2c2 and uses
        // p2c2posi. Slots do not check each other. If p2cs[1] and p2cn[1] equal the slot-0 values,
        // the same GameObject is found again and moved from p2c1posi to p2c2posi, and p2c1 and
        // p2c2 both point to it.
        if (p2cs[1] == 0)
        {
            // The array index and the field number differ by one throughout, so slot i reads
            // p2cs[i] and p2cn[i], writes p2c(i+1) and uses p2c(i+1)posi.
            if (p2cn[1] == 1)
            {
                p2c2 = GameObject.Find("/Cards/s/s01");
            }
            else if (p2cn[1] == 2)
            {
                p2c2 = GameObject.Find("/Cards/s/s02");
            }
            else if (p2cn[1] == 3)
            {
                p2c2 = GameObject.Find("/Cards/s/s03");
            }
            
            else if (p2cn[1] == 4)
            {
                p2c2 = GameObject.Find("/Cards/s/s04");
            }
            else if (p2cn[1] == 5)
            {
                p2c2 = GameObject.Find("/Cards/s/s05");
            }
            else if (p2cn[1] == 6)
            {
                p2c2 = GameObject.Find("/Cards/s/s06");
            }
           
            else if (p2cn[1] == 7)
            {
                p2c2 = GameObject.Find("/Cards/s/s07");
            }
            else if (p2cn[1] == 8)
            {
                p2c2 = GameObject.Find("/Cards/s/s08");
            }
            else if (p2cn[1] == 9)
            {
                p2c2 = GameObject.Find("/Cards/s/s09");
            }
          
            else if (p2cn[1] == 10)
            {
                p2c2 = GameObject.Find("/Cards/s/s10");
            }
            else if (p2cn[1] == 11)
            {
                p2c2 = GameObject.Find("/Cards/s/s11");
            }
            else if (p2cn[1] == 12)
            {
                p2c2 = GameObject.Find("/Cards/s/s12");
            }
            
            else if (p2cn[1] == 13)
            {
                p2c2 = GameObject.Find("/Cards/s/s13");
            }
            // This moves the second card into its slot, relative to the s folder. As in slot 0, a
            // rank outside 1 to 13 moves whatever p2c2 held before, and a null there throws before
            // slots 2 to 4 run.
            p2c2.transform.localPosition = p2c2posi;

        }
        else if (p2cs[1] == 1)
        {
            // Suit code 1 for slot 1. For example, p2cs[1] = 1 with p2cn[1] = 1 finds
            // /Cards/h/h01.
            if (p2cn[1] == 1)
            {
                p2c2 = GameObject.Find("/Cards/h/h01");
            }
            else if (p2cn[1] == 2)
            {
                p2c2 = GameObject.Find("/Cards/h/h02");
            }
            else if (p2cn[1] == 3)
            {
                p2c2 = GameObject.Find("/Cards/h/h03");
            }
           
            else if (p2cn[1] == 4)
            {
                p2c2 = GameObject.Find("/Cards/h/h04");
            }
            else if (p2cn[1] == 5)
            {
                p2c2 = GameObject.Find("/Cards/h/h05");
            }
            else if (p2cn[1] == 6)
            {
                p2c2 = GameObject.Find("/Cards/h/h06");
            }
            
            else if (p2cn[1] == 7)
            {
                p2c2 = GameObject.Find("/Cards/h/h07");
            }
            else if (p2cn[1] == 8)
            {
                p2c2 = GameObject.Find("/Cards/h/h08");
            }
            else if (p2cn[1] == 9)
            {
                p2c2 = GameObject.Find("/Cards/h/h09");
            }
           
            else if (p2cn[1] == 10)
            {
                // Rank 10 gives h10 for the second card.
                p2c2 = GameObject.Find("/Cards/h/h10");
            }
            else if (p2cn[1] == 11)
            {
                p2c2 = GameObject.Find("/Cards/h/h11");
            }
            else if (p2cn[1] == 12)
            {
                p2c2 = GameObject.Find("/Cards/h/h12");
            }
            
            else if (p2cn[1] == 13)
            {
                p2c2 = GameObject.Find("/Cards/h/h13");
            }
            // The lookup depends on the scene keeping these exact names and this parent chain. If
            // a card object is renamed or moved to another parent, Find returns null, and this
            // line then throws.
            p2c2.transform.localPosition = p2c2posi;
        }
        else if (p2cs[1] == 2)
        {
            // Suit code 2 for slot 1. For example, p2cn[1] = 11 gives /Cards/d/d11.
            if (p2cn[1] == 1)
            {
                p2c2 = GameObject.Find("/Cards/d/d01");
            }
            else if (p2cn[1] == 2)
            {
                p2c2 = GameObject.Find("/Cards/d/d02");
            }
            else if (p2cn[1] == 3)
            {
                p2c2 = GameObject.Find("/Cards/d/d03");
            }
            
            else if (p2cn[1] == 4)
            {
                p2c2 = GameObject.Find("/Cards/d/d04");
            }
            else if (p2cn[1] == 5)
            {
                p2c2 = GameObject.Find("/Cards/d/d05");
            }
            else if (p2cn[1] == 6)
            {
                p2c2 = GameObject.Find("/Cards/d/d06");
            }
           
            else if (p2cn[1] == 7)
            {
                p2c2 = GameObject.Find("/Cards/d/d07");
            }
            else if (p2cn[1] == 8)
            {
                p2c2 = GameObject.Find("/Cards/d/d08");
            }
            else if (p2cn[1] == 9)
            {
                p2c2 = GameObject.Find("/Cards/d/d09");
            }
            
            else if (p2cn[1] == 10)
            {
                p2c2 = GameObject.Find("/Cards/d/d10");
            }
            else if (p2cn[1] == 11)
            {
                p2c2 = GameObject.Find("/Cards/d/d11");
            }
            else if (p2cn[1] == 12)
            {
                p2c2 = GameObject.Find("/Cards/d/d12");
            }
            
            else if (p2cn[1] == 13)
            {
                p2c2 = GameObject.Find("/Cards/d/d13");
            }
            // The second card lands at p2c2posi inside the d folder. Because it is not reparented,
            // moving or hiding that folder later also moves or hides the placed card.
            p2c2.transform.localPosition = p2c2posi;
        }
        else if (p2cs[1] == 3)
        {
            // Suit code 3 for slot 1. For example, p2cn[1] = 13 gives /Cards/c/c13.
            if (p2cn[1] == 1)
            {
                p2c2 = GameObject.Find("/Cards/c/c01");
            }
            else if (p2cn[1] == 2)
            {
                p2c2 = GameObject.Find("/Cards/c/c02");
            }
            else if (p2cn[1] == 3)
            {
                p2c2 = GameObject.Find("/Cards/c/c03");
            }
            
            else if (p2cn[1] == 4)
            {
                p2c2 = GameObject.Find("/Cards/c/c04");
            }
            else if (p2cn[1] == 5)
            {
                p2c2 = GameObject.Find("/Cards/c/c05");
            }
            else if (p2cn[1] == 6)
            {
                p2c2 = GameObject.Find("/Cards/c/c06");
            }
            
            else if (p2cn[1] == 7)
            {
                p2c2 = GameObject.Find("/Cards/c/c07");
            }
            else if (p2cn[1] == 8)
            {
                p2c2 = GameObject.Find("/Cards/c/c08");
            }
            else if (p2cn[1] == 9)
            {
                p2c2 = GameObject.Find("/Cards/c/c09");
            }
           
            else if (p2cn[1] == 10)
            {
                p2c2 = GameObject.Find("/Cards/c/c10");
            }
            else if (p2cn[1] == 11)
            {
                p2c2 = GameObject.Find("/Cards/c/c11");
            }
            else if (p2cn[1] == 12)
            {
                p2c2 = GameObject.Find("/Cards/c/c12");
            }
           
            else if (p2cn[1] == 13)
            {
                p2c2 = GameObject.Find("/Cards/c/c13");
            }
            // This finishes slot 1. p2c2 now refers to the card placed second, unless no suit or
            // rank matched, in which case it keeps its earlier value.
            p2c2.transform.localPosition = p2c2posi;
        }
        
        // Slot 2 is the third card: it reads p2cs[2] and p2cn[2] and writes p2c3. Both arrays need
        // at least five elements because index 4 is read later. A shorter array throws
        // IndexOutOfRangeException at the first missing index and stops the method there.
        if (p2cs[2] == 0)
        {
            if (p2cn[2] == 1)
            {
                p2c3 = GameObject.Find("/Cards/s/s01");
            }
            else if (p2cn[2] == 2)
            {
                p2c3 = GameObject.Find("/Cards/s/s02");
            }
            else if (p2cn[2] == 3)
            {
                p2c3 = GameObject.Find("/Cards/s/s03");
            }
            
            else if (p2cn[2] == 4)
            {
                p2c3 = GameObject.Find("/Cards/s/s04");
            }
            else if (p2cn[2] == 5)
            {
                p2c3 = GameObject.Find("/Cards/s/s05");
            }
            else if (p2cn[2] == 6)
            {
                p2c3 = GameObject.Find("/Cards/s/s06");
            }
           
            else if (p2cn[2] == 7)
            {
                p2c3 = GameObject.Find("/Cards/s/s07");
            }
            else if (p2cn[2] == 8)
            {
                p2c3 = GameObject.Find("/Cards/s/s08");
            }
            else if (p2cn[2] == 9)
            {
                p2c3 = GameObject.Find("/Cards/s/s09");
            }
           
            else if (p2cn[2] == 10)
            {
                // Rank 10 in slot 2 gives s10.
                p2c3 = GameObject.Find("/Cards/s/s10");
            }
            else if (p2cn[2] == 11)
            {
                p2c3 = GameObject.Find("/Cards/s/s11");
            }
            else if (p2cn[2] == 12)
            {
                p2c3 = GameObject.Find("/Cards/s/s12");
            }
          
            else if (p2cn[2] == 13)
            {
                p2c3 = GameObject.Find("/Cards/s/s13");
            }
            // This places the third card at p2c3posi in the s folder's local space. Each slot has
            // its own position field, so changing one slot's layout means editing only that field.
            p2c3.transform.localPosition = p2c3posi;
           

        }
        else if (p2cs[2] == 1)
        {
            // Suit code 1 for slot 2. For example, p2cn[2] = 7 gives /Cards/h/h07.
            if (p2cn[2] == 1)
            {
                p2c3 = GameObject.Find("/Cards/h/h01");
            }
            else if (p2cn[2] == 2)
            {
                p2c3 = GameObject.Find("/Cards/h/h02");
            }
            else if (p2cn[2] == 3)
            {
                p2c3 = GameObject.Find("/Cards/h/h03");
            }
            
            else if (p2cn[2] == 4)
            {
                p2c3 = GameObject.Find("/Cards/h/h04");
            }
            else if (p2cn[2] == 5)
            {
                p2c3 = GameObject.Find("/Cards/h/h05");
            }
            else if (p2cn[2] == 6)
            {
                p2c3 = GameObject.Find("/Cards/h/h06");
            }
            
            else if (p2cn[2] == 7)
            {
                p2c3 = GameObject.Find("/Cards/h/h07");
            }
            else if (p2cn[2] == 8)
            {
                p2c3 = GameObject.Find("/Cards/h/h08");
            }
            else if (p2cn[2] == 9)
            {
                p2c3 = GameObject.Find("/Cards/h/h09");
            }
           
            else if (p2cn[2] == 10)
            {
                p2c3 = GameObject.Find("/Cards/h/h10");
            }
            else if (p2cn[2] == 11)
            {
                p2c3 = GameObject.Find("/Cards/h/h11");
            }
            else if (p2cn[2] == 12)
            {
                p2c3 = GameObject.Find("/Cards/h/h12");
            }
           
            else if (p2cn[2] == 13)
            {
                p2c3 = GameObject.Find("/Cards/h/h13");
            }
            // Heart cards in slot 2 are moved to the same p2c3posi as every other suit for this
            // slot.
            p2c3.transform.localPosition = p2c3posi;
        }
        else if (p2cs[2] == 2)
        {
            // Suit code 2 for slot 2. For example, p2cn[2] = 2 gives /Cards/d/d02.
            if (p2cn[2] == 1)
            {
                p2c3 = GameObject.Find("/Cards/d/d01");
            }
            else if (p2cn[2] == 2)
            {
                p2c3 = GameObject.Find("/Cards/d/d02");
            }
            else if (p2cn[2] == 3)
            {
                p2c3 = GameObject.Find("/Cards/d/d03");
            }
            
            else if (p2cn[2] == 4)
            {
                p2c3 = GameObject.Find("/Cards/d/d04");
            }
            else if (p2cn[2] == 5)
            {
                p2c3 = GameObject.Find("/Cards/d/d05");
            }
            else if (p2cn[2] == 6)
            {
                p2c3 = GameObject.Find("/Cards/d/d06");
            }
            
            else if (p2cn[2] == 7)
            {
                p2c3 = GameObject.Find("/Cards/d/d07");
            }
            else if (p2cn[2] == 8)
            {
                p2c3 = GameObject.Find("/Cards/d/d08");
            }
            else if (p2cn[2] == 9)
            {
                p2c3 = GameObject.Find("/Cards/d/d09");
            }
           
            else if (p2cn[2] == 10)
            {
                p2c3 = GameObject.Find("/Cards/d/d10");
            }
            else if (p2cn[2] == 11)
            {
                p2c3 = GameObject.Find("/Cards/d/d11");
            }
            else if (p2cn[2] == 12)
            {
                p2c3 = GameObject.Find("/Cards/d/d12");
            }
           
            else if (p2cn[2] == 13)
            {
                p2c3 = GameObject.Find("/Cards/d/d13");
            }
            // The third card is placed relative to the d folder. As before, a rank outside 1 to 13
            // leaves p2c3 unchanged and moves that earlier object instead.
            p2c3.transform.localPosition = p2c3posi;
        }
        else if (p2cs[2] == 3)
        {
            // Suit code 3 for slot 2. For example, p2cn[2] = 9 gives /Cards/c/c09.
            if (p2cn[2] == 1)
            {
                p2c3 = GameObject.Find("/Cards/c/c01");
            }
            else if (p2cn[2] == 2)
            {
                p2c3 = GameObject.Find("/Cards/c/c02");
            }
            else if (p2cn[2] == 3)
            {
                p2c3 = GameObject.Find("/Cards/c/c03");
            }
           
            else if (p2cn[2] == 4)
            {
                p2c3 = GameObject.Find("/Cards/c/c04");
            }
            else if (p2cn[2] == 5)
            {
                p2c3 = GameObject.Find("/Cards/c/c05");
            }
            else if (p2cn[2] == 6)
            {
                p2c3 = GameObject.Find("/Cards/c/c06");
            }
           
            else if (p2cn[2] == 7)
            {
                p2c3 = GameObject.Find("/Cards/c/c07");
            }
            else if (p2cn[2] == 8)
            {
                p2c3 = GameObject.Find("/Cards/c/c08");
            }
            else if (p2cn[2] == 9)
            {
                p2c3 = GameObject.Find("/Cards/c/c09");
            }
            
            else if (p2cn[2] == 10)
            {
                p2c3 = GameObject.Find("/Cards/c/c10");
            }
            else if (p2cn[2] == 11)
            {
                p2c3 = GameObject.Find("/Cards/c/c11");
            }
            else if (p2cn[2] == 12)
            {
                p2c3 = GameObject.Find("/Cards/c/c12");
            }
            
            else if (p2cn[2] == 13)
            {
                p2c3 = GameObject.Find("/Cards/c/c13");
            }
            // Once this runs, three cards are laid out. Slots 3 and 4 still follow, and the turn
            // change waits for both.
            p2c3.transform.localPosition = p2c3posi;
        }

        
        // Slot 3 is the fourth card and writes p2c4 with p2c4posi. Slots run in order, so a card
        // named by both slot 2 and slot 3 ends at p2c4posi, the later of the two positions.
        if (p2cs[3] == 0)
        {
            if (p2cn[3] == 1)
            {
                p2c4 = GameObject.Find("/Cards/s/s01");
            }
            else if (p2cn[3] == 2)
            {
                p2c4 = GameObject.Find("/Cards/s/s02");
            }
            else if (p2cn[3] == 3)
            {
                p2c4 = GameObject.Find("/Cards/s/s03");
            }

            else if (p2cn[3] == 4)
            {
                p2c4 = GameObject.Find("/Cards/s/s04");
            }
            else if (p2cn[3] == 5)
            {
                p2c4 = GameObject.Find("/Cards/s/s05");
            }
            else if (p2cn[3] == 6)
            {
                p2c4 = GameObject.Find("/Cards/s/s06");
            }
            
            else if (p2cn[3] == 7)
            {
                p2c4 = GameObject.Find("/Cards/s/s07");
            }
            else if (p2cn[3] == 8)
            {
                p2c4 = GameObject.Find("/Cards/s/s08");
            }
            else if (p2cn[3] == 9)
            {
                p2c4 = GameObject.Find("/Cards/s/s09");
            }
           
            else if (p2cn[3] == 10)
            {
                // Rank 10 in slot 3 gives s10.
                p2c4 = GameObject.Find("/Cards/s/s10");
            }
            else if (p2cn[3] == 11)
            {
                p2c4 = GameObject.Find("/Cards/s/s11");
            }
            else if (p2cn[3] == 12)
            {
                p2c4 = GameObject.Find("/Cards/s/s12");
            }
            
            else if (p2cn[3] == 13)
            {
                p2c4 = GameObject.Find("/Cards/s/s13");
            }
            // This places the fourth card relative to the s folder at p2c4posi.
            p2c4.transform.localPosition = p2c4posi;

        }
        else if (p2cs[3] == 1)
        {
            // Suit code 1 for slot 3. For example, p2cn[3] = 3 gives /Cards/h/h03.
            if (p2cn[3] == 1)
            {
                p2c4 = GameObject.Find("/Cards/h/h01");
            }
            else if (p2cn[3] == 2)
            {
                p2c4 = GameObject.Find("/Cards/h/h02");
            }
            else if (p2cn[3] == 3)
            {
                p2c4 = GameObject.Find("/Cards/h/h03");
            }
            
            else if (p2cn[3] == 4)
            {
                p2c4 = GameObject.Find("/Cards/h/h04");
            }
            else if (p2cn[3] == 5)
            {
                p2c4 = GameObject.Find("/Cards/h/h05");
            }
            else if (p2cn[3] == 6)
            {
                p2c4 = GameObject.Find("/Cards/h/h06");
            }
            
            else if (p2cn[3] == 7)
            {
                p2c4 = GameObject.Find("/Cards/h/h07");
            }
            else if (p2cn[3] == 8)
            {
                p2c4 = GameObject.Find("/Cards/h/h08");
            }
            else if (p2cn[3] == 9)
            {
                p2c4 = GameObject.Find("/Cards/h/h09");
            }
           
            else if (p2cn[3] == 10)
            {
                p2c4 = GameObject.Find("/Cards/h/h10");
            }
            else if (p2cn[3] == 11)
            {
                p2c4 = GameObject.Find("/Cards/h/h11");
            }
            else if (p2cn[3] == 12)
            {
                p2c4 = GameObject.Find("/Cards/h/h12");
            }
           
            else if (p2cn[3] == 13)
            {
                p2c4 = GameObject.Find("/Cards/h/h13");
            }
            // The fourth card is moved inside the h folder. A null p2c4 here throws before slot 4
            // and the turn change.
            p2c4.transform.localPosition = p2c4posi;
        }
        else if (p2cs[3] == 2)
        {
            // Suit code 2 for slot 3. For example, p2cn[3] = 8 gives /Cards/d/d08.
            if (p2cn[3] == 1)
            {
                p2c4 = GameObject.Find("/Cards/d/d01");
            }
            else if (p2cn[3] == 2)
            {
                p2c4 = GameObject.Find("/Cards/d/d02");
            }
            else if (p2cn[3] == 3)
            {
                p2c4 = GameObject.Find("/Cards/d/d03");
            }
            
            else if (p2cn[3] == 4)
            {
                p2c4 = GameObject.Find("/Cards/d/d04");
            }
            else if (p2cn[3] == 5)
            {
                p2c4 = GameObject.Find("/Cards/d/d05");
            }
            else if (p2cn[3] == 6)
            {
                p2c4 = GameObject.Find("/Cards/d/d06");
            }
            
            else if (p2cn[3] == 7)
            {
                p2c4 = GameObject.Find("/Cards/d/d07");
            }
            else if (p2cn[3] == 8)
            {
                p2c4 = GameObject.Find("/Cards/d/d08");
            }
            else if (p2cn[3] == 9)
            {
                p2c4 = GameObject.Find("/Cards/d/d09");
            }
           
            else if (p2cn[3] == 10)
            {
                p2c4 = GameObject.Find("/Cards/d/d10");
            }
            else if (p2cn[3] == 11)
            {
                p2c4 = GameObject.Find("/Cards/d/d11");
            }
            else if (p2cn[3] == 12)
            {
                p2c4 = GameObject.Find("/Cards/d/d12");
            }
            
            else if (p2cn[3] == 13)
            {
                p2c4 = GameObject.Find("/Cards/d/d13");
            }
            // The fourth card is moved to p2c4posi in the d folder's space.
            p2c4.transform.localPosition = p2c4posi;
        }
        else if (p2cs[3] == 3)
        {
            // Suit code 3 for slot 3. For example, p2cn[3] = 6 gives /Cards/c/c06.
            if (p2cn[3] == 1)
            {
                p2c4 = GameObject.Find("/Cards/c/c01");
            }
            else if (p2cn[3] == 2)
            {
                p2c4 = GameObject.Find("/Cards/c/c02");
            }
            else if (p2cn[3] == 3)
            {
                p2c4 = GameObject.Find("/Cards/c/c03");
            }
            
            else if (p2cn[3] == 4)
            {
                p2c4 = GameObject.Find("/Cards/c/c04");
            }
            else if (p2cn[3] == 5)
            {
                p2c4 = GameObject.Find("/Cards/c/c05");
            }
            else if (p2cn[3] == 6)
            {
                p2c4 = GameObject.Find("/Cards/c/c06");
            }
            
            else if (p2cn[3] == 7)
            {
                p2c4 = GameObject.Find("/Cards/c/c07");
            }
            else if (p2cn[3] == 8)
            {
                p2c4 = GameObject.Find("/Cards/c/c08");
            }
            else if (p2cn[3] == 9)
            {
                p2c4 = GameObject.Find("/Cards/c/c09");
            }
           
            else if (p2cn[3] == 10)
            {
                p2c4 = GameObject.Find("/Cards/c/c10");
            }
            else if (p2cn[3] == 11)
            {
                p2c4 = GameObject.Find("/Cards/c/c11");
            }
            else if (p2cn[3] == 12)
            {
                p2c4 = GameObject.Find("/Cards/c/c12");
            }
           
            else if (p2cn[3] == 13)
            {
                p2c4 = GameObject.Find("/Cards/c/c13");
            }
            // After this, four cards are placed and p2c1 to p2c4 hold their references.
            p2c4.transform.localPosition = p2c4posi;
        }

        
        // Slot 4 is the fifth and last card. The turn-change block below runs only after it, and
        // only if no earlier slot threw.
        if (p2cs[4] == 0)
        {
            if (p2cn[4] == 1)
            {
                p2c5 = GameObject.Find("/Cards/s/s01");
            }
            else if (p2cn[4] == 2)
            {
                p2c5 = GameObject.Find("/Cards/s/s02");
            }
            else if (p2cn[4] == 3)
            {
                p2c5 = GameObject.Find("/Cards/s/s03");
            }

            else if (p2cn[4] == 4)
            {
                p2c5 = GameObject.Find("/Cards/s/s04");
            }
            else if (p2cn[4] == 5)
            {
                p2c5 = GameObject.Find("/Cards/s/s05");
            }
            else if (p2cn[4] == 6)
            {
                p2c5 = GameObject.Find("/Cards/s/s06");
            }
            
            else if (p2cn[4] == 7)
            {
                p2c5 = GameObject.Find("/Cards/s/s07");
            }
            else if (p2cn[4] == 8)
            {
                p2c5 = GameObject.Find("/Cards/s/s08");
            }
            else if (p2cn[4] == 9)
            {
                p2c5 = GameObject.Find("/Cards/s/s09");
            }
           
            else if (p2cn[4] == 10)
            {
                // Rank 10 in slot 4 gives s10.
                p2c5 = GameObject.Find("/Cards/s/s10");
            }
            else if (p2cn[4] == 11)
            {
                p2c5 = GameObject.Find("/Cards/s/s11");
            }
            else if (p2cn[4] == 12)
            {
                p2c5 = GameObject.Find("/Cards/s/s12");
            }
            
            else if (p2cn[4] == 13)
            {
                p2c5 = GameObject.Find("/Cards/s/s13");
            }
            // This places the fifth card at p2c5posi in the s folder's space.
            p2c5.transform.localPosition = p2c5posi;

        }
        else if (p2cs[4] == 1)
        {
            // Suit code 1 for slot 4. For example, p2cn[4] = 11 gives /Cards/h/h11.
            if (p2cn[4] == 1)
            {
                p2c5 = GameObject.Find("/Cards/h/h01");
            }
            else if (p2cn[4] == 2)
            {
                p2c5 = GameObject.Find("/Cards/h/h02");
            }
            else if (p2cn[4] == 3)
            {
                p2c5 = GameObject.Find("/Cards/h/h03");
            }
            
            else if (p2cn[4] == 4)
            {
                p2c5 = GameObject.Find("/Cards/h/h04");
            }
            else if (p2cn[4] == 5)
            {
                p2c5 = GameObject.Find("/Cards/h/h05");
            }
            else if (p2cn[4] == 6)
            {
                p2c5 = GameObject.Find("/Cards/h/h06");
            }
            
            else if (p2cn[4] == 7)
            {
                p2c5 = GameObject.Find("/Cards/h/h07");
            }
            else if (p2cn[4] == 8)
            {
                p2c5 = GameObject.Find("/Cards/h/h08");
            }
            else if (p2cn[4] == 9)
            {
                p2c5 = GameObject.Find("/Cards/h/h09");
            }
           
            else if (p2cn[4] == 10)
            {
                p2c5 = GameObject.Find("/Cards/h/h10");
            }
            else if (p2cn[4] == 11)
            {
                p2c5 = GameObject.Find("/Cards/h/h11");
            }
            else if (p2cn[4] == 12)
            {
                p2c5 = GameObject.Find("/Cards/h/h12");
            }
           
            else if (p2cn[4] == 13)
            {
                p2c5 = GameObject.Find("/Cards/h/h13");
            }
            // The fifth card is moved inside the h folder. This is the last point where a null
            // reference can stop the method before the turn change.
            p2c5.transform.localPosition = p2c5posi;
        }
        else if (p2cs[4] == 2)
        {
            // Suit code 2 for slot 4. For example, p2cn[4] = 5 gives /Cards/d/d05.
            if (p2cn[4] == 1)
            {
                p2c5 = GameObject.Find("/Cards/d/d01");
            }
            else if (p2cn[4] == 2)
            {
                p2c5 = GameObject.Find("/Cards/d/d02");
            }
            else if (p2cn[4] == 3)
            {
                p2c5 = GameObject.Find("/Cards/d/d03");
            }
           
            else if (p2cn[4] == 4)
            {
                p2c5 = GameObject.Find("/Cards/d/d04");
            }
            else if (p2cn[4] == 5)
            {
                p2c5 = GameObject.Find("/Cards/d/d05");
            }
            else if (p2cn[4] == 6)
            {
                p2c5 = GameObject.Find("/Cards/d/d06");
            }
           
            else if (p2cn[4] == 7)
            {
                p2c5 = GameObject.Find("/Cards/d/d07");
            }
            else if (p2cn[4] == 8)
            {
                p2c5 = GameObject.Find("/Cards/d/d08");
            }
            else if (p2cn[4] == 9)
            {
                p2c5 = GameObject.Find("/Cards/d/d09");
            }
            
            else if (p2cn[4] == 10)
            {
                p2c5 = GameObject.Find("/Cards/d/d10");
            }
            else if (p2cn[4] == 11)
            {
                p2c5 = GameObject.Find("/Cards/d/d11");
            }
            else if (p2cn[4] == 12)
            {
                p2c5 = GameObject.Find("/Cards/d/d12");
            }
            
            else if (p2cn[4] == 13)
            {
                p2c5 = GameObject.Find("/Cards/d/d13");
            }
            // The fifth card is moved to p2c5posi relative to the d folder.
            p2c5.transform.localPosition = p2c5posi;
        }
        else if (p2cs[4] == 3)
        {
            // Suit code 3 for slot 4, the last suit block in the method. For example, p2cn[4] = 12
            // gives /Cards/c/c12.
            if (p2cn[4] == 1)
            {
                p2c5 = GameObject.Find("/Cards/c/c01");
            }
            else if (p2cn[4] == 2)
            {
                p2c5 = GameObject.Find("/Cards/c/c02");
            }
            else if (p2cn[4] == 3)
            {
                p2c5 = GameObject.Find("/Cards/c/c03");
            }
            
            else if (p2cn[4] == 4)
            {
                p2c5 = GameObject.Find("/Cards/c/c04");
            }
            else if (p2cn[4] == 5)
            {
                p2c5 = GameObject.Find("/Cards/c/c05");
            }
            else if (p2cn[4] == 6)
            {
                p2c5 = GameObject.Find("/Cards/c/c06");
            }
          
            else if (p2cn[4] == 7)
            {
                p2c5 = GameObject.Find("/Cards/c/c07");
            }
            else if (p2cn[4] == 8)
            {
                p2c5 = GameObject.Find("/Cards/c/c08");
            }
            else if (p2cn[4] == 9)
            {
                p2c5 = GameObject.Find("/Cards/c/c09");
            }
           
            else if (p2cn[4] == 10)
            {
                p2c5 = GameObject.Find("/Cards/c/c10");
            }
            else if (p2cn[4] == 11)
            {
                p2c5 = GameObject.Find("/Cards/c/c11");
            }
            else if (p2cn[4] == 12)
            {
                p2c5 = GameObject.Find("/Cards/c/c12");
            }
            
            else if (p2cn[4] == 13)
            {
                // Rank 13 gives c13. Any other rank leaves p2c5 as it was, and the next line moves
                // that earlier object.
                p2c5 = GameObject.Find("/Cards/c/c13");
            }
            // This is the last card move. After it, each slot whose suit and rank matched has its
            // card at the slot position and its reference in p2c1 to p2c5.
            p2c5.transform.localPosition = p2c5posi;
        }
        // This RPC goes to every client, including this one, and only the master client sends it,
        // so the turn changes once and only after all five cards have been placed here. Moving it
        // earlier would let the next turn begin before this client has laid out the second player's hand.
        if (PhotonNetwork.isMasterClient)
        {
            // The RPC is sent through tarotcardcontrol's PhotonView. Photon therefore runs
            // turn_change_with_trumpcard on the scripts attached to that view's GameObject, not on
            // this CardControl unless it sits on the same object.
            tarotcardcontrol.photonView.RPC("turn_change_with_trumpcard", PhotonTargets.All);
        }
    }

   


}
