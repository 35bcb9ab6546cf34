static class Scenes
{
    //The example's scene, new, played through these lines
    public static SurvivalScene Played(params string[] lines) {
        SurvivalScene scene = new SurvivalScene();
        // Every line plays on the same scene, continuing where the last one ended.
        foreach(string line in lines) {
            scene.Play(line);
        }
        return scene;
    }
}
