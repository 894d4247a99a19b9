using UnityEngine;

public class SliderHelp : MonoBehaviour
{
    private float prevY, newY;
    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButton(0) ) { // если кнопка мыши зажата
            if (Input.GetMouseButtonDown(0)) { // если нажали
                prevY = Input.mousePosition.y; // текущая позиция
                newY = prevY;

            }else {
                newY = Input.mousePosition.y; // пока кнопка зажата
                if (newY > prevY) {
                    // Checked before subtracting, so the offset can end up to 80 below -1800.
                    if (HelpWindow.topSize > -1800)
                    {
                        // Any upward movement in a frame scrolls a fixed 80, however far the mouse
                        // moved.
                        HelpWindow.topSize = HelpWindow.topSize - 80;

                    }
                    prevY = newY;
                }
                else if (newY < prevY) { // если делаем ползунок меньше
                    if (HelpWindow.topSize < -52) {
                        HelpWindow.topSize = HelpWindow.topSize + 80;
                    }
                    prevY = newY;
                    
                }
            }
        }
    }
}
