// Stand-in for Photon PUN classic's PhotonTargets.
public enum PhotonTargets { AllBuffered };
