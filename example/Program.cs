// Starts the scene, then plays each line typed on standard input and shows what the player sees; end of input ends it.
SurvivalScene scene = new SurvivalScene();
string line;
while((line = System.Console.ReadLine()) != null) {
    try {
        scene.Play(line);
        System.Console.Write(scene.Show());
    }
    catch(System.FormatException) {
        System.Console.WriteLine("A line is: frames, Name=value, Name, ... such as 30, Vertical=1, Sprint");
    }
}
