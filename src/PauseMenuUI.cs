// What the pause menu holds is in its scene.
public class PauseMenuUI : BaseAnimationUI {
}
