// Starts the scene, then plays each line typed on standard input and shows what the player sees; end of input ends it.
SurvivalScene scene = new SurvivalScene();
string line;
while((line = System.Console.ReadLine()) != null) {
    scene.Play(line);
    System.Console.Write(scene.Show());
}
