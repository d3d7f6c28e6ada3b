name = "JalveZo";
