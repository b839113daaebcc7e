public class Player {
    public static Player info = new Player();

    // The level is zero-based.
    public int level = 0;
}
