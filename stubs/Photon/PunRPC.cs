// Stand-in for Photon PUN classic's PunRPC.
public class PunRPC : System.Attribute { }
