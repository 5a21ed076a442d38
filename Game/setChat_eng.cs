/*
 * Drives a tutorial's dialog from a script number and a step number. setLevel picks one of three
 * lesson scripts (101, 102 or 103). Each setChat call then picks the line of text for that step,
 * which of up to three picture objects to show or hide, and the toggle-state name to send them.
 * The text is kept in currentChat and passed by SendMessage to a setText method on this same
 * GameObject, so a component with that method must sit beside this one. setLevel must come before
 * setChat: with Level at its default 0, no branch matches and only the old text is sent again.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable()]
public class setChat_eng : MonoBehaviour
{
    /// <summary>
    /// Last text chosen by setChat. A call whose step has no branch leaves it as it is, so that
    /// call sends the same text again.
    /// </summary>
    public string currentChat;
    /// <summary>
    /// Selects the lesson script; only 101, 102 and 103 have branches in setChat.
    /// </summary>
    public int Level;
    /// <summary>
    /// Hint picture for the 101 and 103 scripts, shown with a toggle-state name and hidden again a
    /// step or two later. It must be assigned before step 0 runs, because step 0 of every script
    /// sets it inactive.
    /// </summary>
    public GameObject chatPic;
    /// <summary>
    /// Picture for the combo and hold hints of the 102 script. Each time it is shown, its local
    /// position and scale are also set, because the same object is reused at different sizes.
    /// </summary>
    public GameObject chatPic2;
    /// <summary>
    /// Picture for the shield and two-finger hints of the 102 script, placed and sized for each
    /// hint in the same way as chatPic2.
    /// </summary>
    public GameObject chatPic3;

    /// <summary>
    /// Only stores the script number; nothing changes on screen until setChat is next called.
    /// </summary>
    public virtual void setLevel(int tmp)
    {
        Level = tmp;
    }

    /// <summary>
    /// num is an object compared through Boo runtime equality rather than an int switch. Steps
    /// leave gaps: Level 101 has no 5 or 8, so those calls change nothing and only send the current
    /// text again.
    /// </summary>
    public virtual void setChat(object num)
    {
        if (Level == 101)
        {
            // Step 0 opens each script. It shows the lesson title and hides all three pictures, so
            // no hint from an earlier script is left showing.
            if (RuntimeServices.EqualityOperator(num, 0))
            {
                // Each Color is joined into the string by concatenation, which turns it into its
                // text form ahead of the words that follow.
                currentChat = Color.blue + "Lesson 1" + "\n\n" + "Light Attack";
                chatPic.active = false;
                chatPic2.active = false;
                chatPic3.active = false;
            }
            else if (RuntimeServices.EqualityOperator(num, 1))
            {
                currentChat = Color.black + "Hi, I`m Barkley." + "\n" + "This is our garden.";
            }
            else if (RuntimeServices.EqualityOperator(num, 2))
            {
                currentChat = Color.black + "There are some bad guys trying to steal my flowers." + "\n" + "Can you help me to defend the garden?";
            }
            else if (RuntimeServices.EqualityOperator(num, 3))
            {
                // The marked words switch to red and back to black within one string, and the
                // newline splits the instruction over two lines.
                currentChat = Color.red + "DRAG" + Color.black + " and " + Color.red + "RELEASE" + Color.black + " the slingshot to shoot" + "\n" + "the bad guys with small rocks.";
                // The picture is activated first and then sent the state name, which goes to any
                // mySetToggleState method on that object.
                chatPic.active = true;
                chatPic.SendMessage("mySetToggleState", "drag");
            }
            else if (RuntimeServices.EqualityOperator(num, 4))
            {
                currentChat = Color.black + "Oh no..." + "\n" + "Here they come!";
                // Hides the drag hint when the enemies arrive. Step 5 has no branch, so this text
                // stays until step 6.
                chatPic.active = false;
            }
            else if (RuntimeServices.EqualityOperator(num, 6))
            {
                currentChat = Color.black + "Great !" + "\n" + "You`ve stunned him for a short while.";
            }
            else if (RuntimeServices.EqualityOperator(num, 7))
            {
                currentChat = Color.black + "Now " + Color.red + "shoot again" + Color.black + " to defeat him." + "\n" + "Hurry! Beat him " + Color.red + "before" + Color.black + " he wakes up.";
                chatPic.active = true;
                chatPic.SendMessage("mySetToggleState", "stun");
            }
            else if (RuntimeServices.EqualityOperator(num, 9))
            {
                currentChat = Color.black + "Nice shot!";
                chatPic.active = false;
            }
            else if (RuntimeServices.EqualityOperator(num, 10))
            {
                currentChat = Color.blue + "Lesson 2" + "\n\n" + "Attack The Leader!";
            }
            else if (RuntimeServices.EqualityOperator(num, 11))
            {
                currentChat = Color.black + "Oh no! here comes a bunch of bad guys.";
            }
            else if (RuntimeServices.EqualityOperator(num, 12))
            {
                currentChat = Color.black + "You can slow them down by stunning their leader." + "\n" + "Shoot the one with the " + Color.red + "RED ARMBAND" + Color.black + " !";
                chatPic.active = true;
                chatPic.SendMessage("mySetToggleState", "leader");
            }
            else if (RuntimeServices.EqualityOperator(num, 14))
            {
                chatPic.active = false;
                currentChat = Color.black + "Great !" + "\n" + "Now try to beat them all.";
            }
            else if (RuntimeServices.EqualityOperator(num, 162))
            {
                currentChat = Color.black + "Too bad,try again";
                chatPic.active = false;
            }
            else if (RuntimeServices.EqualityOperator(num, 165))
            {
                currentChat = Color.black + "You didn`t stun the leader." + "\n" + "Try again!";
                chatPic.active = false;
            }
            else if (RuntimeServices.EqualityOperator(num, 167))
            {
                currentChat = Color.black + "You didn`t beat them all." + "\n" + "Try again!";
                chatPic.active = false;
            }
        }
        else if (Level == 102)
        {
            if (RuntimeServices.EqualityOperator(num, 0))
            {
                currentChat = Color.blue + "Lesson 3" + "\n\n" + "Heavy Attack";
                chatPic.active = false;
                chatPic2.active = false;
                chatPic3.active = false;
            }
            else if (RuntimeServices.EqualityOperator(num, 1))
            {
                currentChat = Color.black + "It`s time to use big rocks";
            }
            else if (RuntimeServices.EqualityOperator(num, 2))
            {
                currentChat = Color.black + "Drag and " + Color.red + "HOLD" + Color.black + " before letting go.";
            }
            else if (RuntimeServices.EqualityOperator(num, 4))
            {
                currentChat = Color.black + "Fantastic!" + "\n" + "Nice shot!";
            }
            else if (RuntimeServices.EqualityOperator(num, 5))
            {
                currentChat = Color.blue + "Lesson 4" + "\n\n" + "Two Birds With One Stone";
            }
            else if (RuntimeServices.EqualityOperator(num, 6))
            {
                currentChat = Color.black + "Now let`s try some combo hits." + "\n" + "Shoot one guy and take out both!";
            }
            else if (RuntimeServices.EqualityOperator(num, 7))
            {
                currentChat = Color.black + "It`s your turn!" + "\n\n\n";
                chatPic2.active = true;
                chatPic2.SendMessage("mySetToggleState", "combo");
                // Scale and position are set here because chatPic2 is shown again at steps 13 and
                // 22 with other values.
                chatPic2.transform.localScale = new Vector3(0.8648676f, 0.2628653f, 1.361996f);
                chatPic2.transform.localPosition = new Vector3(0.1296552f, -0.589568f, -0.3410075f);
            }
            else if (RuntimeServices.EqualityOperator(num, 9))
            {
                chatPic2.active = false;
                currentChat = Color.black + "Marvelous!";
            }
            else if (RuntimeServices.EqualityOperator(num, 10))
            {
                currentChat = Color.blue + "Lesson 5" + "\n\n" + "WIPING OUT A DOZEN!";
            }
            else if (RuntimeServices.EqualityOperator(num, 11))
            {
                currentChat = Color.black + "The " + Color.red + "CIRCLE" + Color.black + " under the slingshot has" + "\n" + "three colors." + "\n" + "It depends on how long you hold.";
            }
            else if (RuntimeServices.EqualityOperator(num, 12))
            {
                currentChat = Color.black + "Hold " + Color.red + "LONGER" + Color.black + " for the circle to turn " + Color.red + "RED" + Color.black + " ," + "\n" + "and you will get a most powerful shot.";
            }
            else if (RuntimeServices.EqualityOperator(num, 13))
            {
                // The three trailing newlines leave room below the short line, where chatPic2 is
                // placed.
                currentChat = Color.black + "It`s your turn!" + "\n\n\n";
                chatPic2.active = true;
                chatPic2.SendMessage("mySetToggleState", "hold");
                chatPic2.transform.localPosition = new Vector3(0.1172288f, -0.58f, -0.3410075f);
                chatPic2.transform.localScale = new Vector3(0.8504183f, 0.2177071f, 1.700836f);
            }
            else if (RuntimeServices.EqualityOperator(num, 20))
            {
                // Step 20 hides both pictures. It also turns off chatPic, which this script does
                // not otherwise show.
                currentChat = Color.black + "Try again!" + "\n" + "Try to defeat them by one shot!";
                chatPic.active = false;
                chatPic2.active = false;
            }
            else if (RuntimeServices.EqualityOperator(num, 22))
            {
                currentChat = Color.black + "Try again!";
                chatPic.active = false;
                // Step 22 shows the hold hint again, at a slightly lower position and smaller
                // scale than at step 13.
                chatPic2.active = true;
                chatPic2.SendMessage("mySetToggleState", "hold");
                chatPic2.transform.localPosition = new Vector3(0.1244874f, -0.63f, -0.3410075f);
                chatPic2.transform.localScale = new Vector3(0.7015173f, 0.1795885f, 1.403035f);
            }
            else if (RuntimeServices.EqualityOperator(num, 23))
            {
                // Step 23 sets no text, so the previous line stays on screen while both pictures
                // are hidden.
                chatPic.active = false;
                chatPic2.active = false;
            }
            else if (RuntimeServices.EqualityOperator(num, 24))
            {
                chatPic2.active = false;
                currentChat = Color.black + "Nice shot!";
            }
            else if (RuntimeServices.EqualityOperator(num, 25))
            {
                currentChat = Color.blue + "Lesson 6" + "\n\n" + "Parabola!";
            }
            else if (RuntimeServices.EqualityOperator(num, 26))
            {
                currentChat = Color.black + "Some enemies are wearing armors!" + "\n" + "There are different ways to beat them!";
            }
            else if (RuntimeServices.EqualityOperator(num, 27))
            {
                // The text is cleared so that chatPic3 carries the shield hint alone. Step 28
                // hides the picture and restores the text.
                currentChat = string.Empty;
                chatPic3.active = true;
                chatPic3.SendMessage("mySetToggleState", "shield");
                chatPic3.transform.localScale = new Vector3(0.8303585f, 0.3267959f, 1.485436f);
                chatPic3.transform.localPosition = new Vector3(0.1040454f, -0.5502373f, -0.3410075f);
            }
            else if (RuntimeServices.EqualityOperator(num, 28))
            {
                chatPic3.active = false;
                currentChat = Color.black + "Try using " + Color.red + "two of your fingers" + Color.black + "\n" + "to drag the slingshot";
            }
            else if (RuntimeServices.EqualityOperator(num, 29))
            {
                // The text is cleared again while the two-finger picture is shown, using its own
                // scale and position.
                currentChat = string.Empty;
                chatPic3.active = true;
                chatPic3.SendMessage("mySetToggleState", "2fingers");
                chatPic3.transform.localScale = new Vector3(0.264f, 0.3288f, 1.32129f);
                chatPic3.transform.localPosition = new Vector3(0.09134817f, -0.541308f, -0.3410075f);
            }
            else if (RuntimeServices.EqualityOperator(num, 30))
            {
                // Step 30 only hides the two-finger picture, so the text from step 28 stays on
                // screen.
                chatPic3.active = false;
            }
        }
        else if (Level == 103)
        {
            if (RuntimeServices.EqualityOperator(num, 0))
            {
                // As in the other scripts, step 0 shows the title and resets all three pictures.
                currentChat = Color.blue + "Lesson 7" + "\n\n" + "KABOOM!!";
                chatPic.active = false;
                chatPic2.active = false;
                chatPic3.active = false;
            }
            else if (RuntimeServices.EqualityOperator(num, 1))
            {
                currentChat = Color.black + "Here comes the carrier!" + "\n" + "You must stop him before he gets away.";
                chatPic.active = true;
                // Steps 1, 5 and 11 each show chatPic with a different state name. The following
                // odd step (3, 7 or 13) hides it again.
                chatPic.SendMessage("mySetToggleState", "carrier");
            }
            else if (RuntimeServices.EqualityOperator(num, 3))
            {
                currentChat = Color.black + "He dropped somthing!" + "\n" + "Tap to pick up the item.";
                chatPic.active = false;
            }
            else if (RuntimeServices.EqualityOperator(num, 5))
            {
                currentChat = Color.black + "It`s a landmine!" + "\n" + "Control the slingshot then throw the" + "\n" + "landmine to the correct place!";
                chatPic.active = true;
                chatPic.SendMessage("mySetToggleState", "mine");
            }
            else if (RuntimeServices.EqualityOperator(num, 7))
            {
                currentChat = Color.black + "Well done!" + "\n" + "Now let`s wait and see what happen.";
                chatPic.active = false;
            }
            else if (RuntimeServices.EqualityOperator(num, 9))
            {
                currentChat = Color.black + "That`s a fast way to clean up a bunch of enemies!";
            }
            else if (RuntimeServices.EqualityOperator(num, 10))
            {
                currentChat = Color.blue + "Lesson 8" + "\n\n" + "Switch and Use";
            }
            else if (RuntimeServices.EqualityOperator(num, 11))
            {
                currentChat = Color.black + "You can switch weapons any time you want." + "\n" + "Tap the icon in the upper left corner.";
                chatPic.active = true;
                chatPic.SendMessage("mySetToggleState", "switch");
            }
            else if (RuntimeServices.EqualityOperator(num, 13))
            {
                currentChat = Color.black + "There are more kinds of weapons." + "\n" + "But don`t waste and use them efficiently.";
                chatPic.active = false;
            }
            else if (RuntimeServices.EqualityOperator(num, 14))
            {
                // Step 14 keeps whatever picture state step 13 left, which is hidden.
                currentChat = Color.black + "Now keep defending!" + "\n" + "Don`t let them steal all of the flowers.";
            }
        }
        // Runs after every call, whether or not a branch matched, so setText always gets the
        // current text. Adding string.Empty turns a null currentChat into an empty string, for
        // example when no step has set any text yet. SendMessage reaches each component on this
        // GameObject that has a setText method.
        SendMessage("setText", string.Empty + currentChat);
    }
}
